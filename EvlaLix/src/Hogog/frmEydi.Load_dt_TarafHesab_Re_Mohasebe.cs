/*
 * Loads one bonus record into the form, decides how far it may be edited, drives the employee
 * picker, and recomputes each grid row's bonus amount from monthly work records and the employee's
 * decree. Load_dt reads the record, its voucher and its attached files, and rebuilds the shared
 * GlobalVars.dtPeyvast_Factors table. It then runs a chain of checks, and the first one that
 * matches locks the tools and stops. The picker events exchange the chosen name, code and ID with
 * frmSearch_Select_Tafsil1 through GlobalVars fields that are seeded before the modal dialog opens
 * and read after it closes. Re_Mohasebe reads per-row flags and IDs from the grid dg and writes
 * amounts back into it, using form-level DataTable fields as scratch storage.
 */
using ClassLayer;
using static ClassLayer.GlobalVars;
using FarsiMessageBox;
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using EvlaLix.Search_Select;

namespace EvlaLix.Hogog
{
    public partial class frmEydi : Form
    {
        #region Methods
        private void Load_dt()
        {
            // Any exception from a query, a parse or a missing row ends up in the catch, which
            // resets the cursor, calls Change_Enable_Tools(false) and shows the exception text.
            try
            {
                // dtOld holds the bonus header row; its ID_tbl_S1 column links the record to the
                // accounting voucher loaded below.
                dtOld = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Eyd", "Load", ID_tbl_Eyd1,
                                 Global_ID_tbl_SalMaly, "", "frmEydi");

                // No row means ID_tbl_Eyd1 matched no record in the current fiscal year. The ID is
                // reset to 0 and the close flag is set before Close(), so whatever handles closing
                // already sees that value.
                if (dtOld.Rows.Count <= 0)
                {
                    ID_tbl_Eyd1 = 0;
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return;
                }


                // These buttons are enabled first and the checks further down may switch tools off
                // again, so a record that passes every check stays fully usable.
                btnSave.Enabled = true;
                btnDel.Enabled = true;
                btnPardakht1.Enabled = true;
                btnView_Sanad.Enabled = true;


                // dt_Old_Update receives the last-update row for this tbl_Eyd record; this method
                // does not read it again.
                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up",
                                                          ID_tbl_Eyd1,
                                                          Global_ID_tbl_SalMaly, "tbl_Eyd",
                                                          "frmEydi");


                // Int64.Parse throws for an empty or non-numeric ID_tbl_S1, which sends control to
                // the catch.
                Variable_ID_tbl_S1 = Int64.Parse((dtOld.Rows[0]["ID_tbl_S1"].ToString()));

                // dt_Old_S is the voucher; Vazyat_S1 in its first row decides below whether the
                // record is locked.
                dt_Old_S = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1,
                                        Global_ID_tbl_SalMaly, "",
                                        "frmEydi");


                // The attachment table is shared through GlobalVars, so it is replaced with a
                // fresh, empty six-column table before filling. The column order matters because
                // the loop below writes by index 0 to 5.
                GlobalVars.dtPeyvast_Factors = null;
                GlobalVars.dtPeyvast_Factors = new DataTable();
                GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(System.String));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(System.String));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(System.Byte[]));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(System.String));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(System.String));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(System.String));

                //دریافت اطلاعات اسناد
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Eyd", "Load_F", ID_tbl_Eyd1, Global_ID_tbl_SalMaly,
                                          "", "frmEydi");
                // Because the table starts empty and each pass adds one row, Rows[i] is always the
                // row just added. Each file gets ExistFile = "Yes" and an empty Path_Files_F, and
                // its bytes are copied from the query result.
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    var newRow = ClassLayer.GlobalVars.dtPeyvast_Factors.NewRow();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Add(newRow);
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    // The cast needs a byte array in Byte_Files_F; a DBNull value there makes it
                    // throw and ends the load in the catch.
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])(dtSearch.Rows[i]["Byte_Files_F"]);
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                }


                // The checks run in a fixed order and each returns when it matches, so only the
                // first applicable warning is shown. Rows[0] assumes the voucher query found a
                // row; if it did not, the indexer throws and the catch handles it. A voucher in
                // the "دائم" state locks everything except viewing the voucher.
                if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                {
                    MsgBox.ShowMessage(0, ".سند عیدی انتخاب شده قطعی شده است", "!خطا", "تایید", "بله",
                               "انصراف", MessageBoxButtons.OK,
                               MessageBoxIcon.Exclamation,
                               MessageBoxDefaultButton.Button1,
                               MessageBoxOptions.RightAlign);
                    // btnView_Sanad is re-enabled after the tools are switched off so the voucher
                    // can still be opened. dg_CellEndEdit is called with a null sender and null
                    // args, so it must work without them.
                    Change_Enable_Tools(false);
                    btnView_Sanad.Enabled = true;
                    dg_CellEndEdit(null, null);
                    this.Cursor = Cursors.Default;
                    return;
                }
                // Any voucher of type Ekhtetamye in the fiscal year counts as a closed year. The
                // ID argument is 0 and the filter is passed as SQL text. dtSearch is reused here,
                // which is harmless because the attachment rows were already copied out of it.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, 
                                            GlobalVars.Global_ID_tbl_SalMaly,
                                            "AND(Type_ES1=N'Ekhtetamye')", 
                                            "frmList_PayanKar");


                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله",
                               "انصراف", MessageBoxButtons.OK,
                               MessageBoxIcon.Exclamation,
                               MessageBoxDefaultButton.Button1,
                               MessageBoxOptions.RightAlign);
                    Change_Enable_Tools(false);
                    btnView_Sanad.Enabled = true;
                    dg_CellEndEdit(null, null);
                    return;
                }

                // A Bastan_HesabHaye_Sod_Zyany voucher in the year locks the form the same way as
                // the closed-year check.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly,
                                                "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_PayanKar");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);

                    Change_Enable_Tools(false);
                    btnView_Sanad.Enabled = true;
                    dg_CellEndEdit(null, null);
                    return;
                }

                // The inner join returns a row only when this bonus carries an ID_tbl_PA1 that
                // exists in tbl_PA1, that is, when a payment is recorded. In that case dg.ReadOnly
                // freezes the amounts, but unlike the earlier locks, delete and payment stay
                // enabled.
                dtSearch = S1_Class.select(@"select tbl_Eyd.ID_tbl_PA1,N_PA1 from tbl_Eyd
                                        inner join tbl_PA1 on tbl_Eyd.ID_tbl_PA1=tbl_PA1.ID_tbl_PA1
                                        where ID_tbl_Eyd=" + ID_tbl_Eyd1 + " and tbl_Eyd.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".پرداختی برای عیدی صورت گرفته است. امکان ویرایش مبلغ ندارد", "!هشدار", "تایید", "بله",
                                           "انصراف", MessageBoxButtons.OK,
                                           MessageBoxIcon.Exclamation,
                                           MessageBoxDefaultButton.Button1,
                                           MessageBoxOptions.RightAlign);
                    Change_Enable_Tools(false);
                    dg.ReadOnly = true;
                    btnView_Sanad.Enabled = true;
                    btnDel.Enabled = true;
                    btnPardakht1.Enabled = true;


                    dg_CellEndEdit(null, null);
                    this.Cursor = Cursors.Default;
                    return;

                }

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                Change_Enable_Tools(false);


                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله",
                                "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region Controls_Events
        /// <summary>
        /// Keeps the employee combo box enabled only while the check box is ticked.
        /// </summary>
        private void chkTarafHesab_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTarafHesab.Checked == true) cmbName_TarafHesab.Enabled = true;
            else cmbName_TarafHesab.Enabled = false;
        }

        /// <summary>
        /// Space opens the employee search dialog. Before it opens, the current name, code and ID
        /// are copied into GlobalVars and the search string is cleared. After the modal dialog
        /// returns, the three controls are refilled from the same fields, so if the dialog leaves
        /// those fields alone the controls keep their values.
        /// </summary>
        private void cmbName_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_TarafHesab.Text.Trim();
                GlobalVars.Global_Code_Hesab_Sarfasl = lblCode_TarafHesab.Text.Trim();
                GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text.Trim();
                GlobalVars.Global_Search_Str = "";
                frmSearch_Select_Tafsil1 f = new frmSearch_Select_Tafsil1("frmEydi", "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");

                // The dialog is placed 80 pixels below the combo box's bottom edge, and the form's
                // PointToScreen turns that point into screen coordinates.
                System.Drawing.Point pMenu = new System.Drawing.Point(cmbName_TarafHesab.Left, cmbName_TarafHesab.Bottom + 80);
                System.Drawing.Point p = PointToScreen(pMenu);
                f.Location = p;

                f.ShowDialog();
                cmbName_TarafHesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                lblCode_TarafHesab.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
                txtID_tbl_TarafHesab.Text = GlobalVars.Global_ID_tbl;
            }

            // Back, Delete, Ctrl+V and Ctrl+X are suppressed so the text can't be cleared or
            // pasted from the keyboard; together with KeyPress below, the dialog remains the way
            // to change it.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X)) e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Opening the drop-down runs the same seed, dialog and read-back sequence as pressing
        /// Space, instead of showing a list.
        /// </summary>
        private void cmbName_TarafHesab_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_TarafHesab.Text.Trim();
            GlobalVars.Global_Code_Hesab_Sarfasl = lblCode_TarafHesab.Text.Trim();
            GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text.Trim();
            GlobalVars.Global_Search_Str = "";
            frmSearch_Select_Tafsil1 f = new frmSearch_Select_Tafsil1("frmEydi", "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");

            System.Drawing.Point pMenu = new System.Drawing.Point(cmbName_TarafHesab.Left, cmbName_TarafHesab.Bottom + 80);
            System.Drawing.Point p = PointToScreen(pMenu);
            f.Location = p;

            f.ShowDialog();
            cmbName_TarafHesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            lblCode_TarafHesab.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = GlobalVars.Global_ID_tbl;
        }

        /// <summary>
        /// Every character in the listed categories is marked handled and never reaches the text.
        /// Only characters outside all of them, such as combining marks, get through.
        /// </summary>
        private void cmbName_TarafHesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (Char.IsControl(e.KeyChar)) e.Handled = true;
            else if (Char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (Char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (Char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (Char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (Char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Recomputes each grid row's bonus by adding up the monthly share from the month after the
        /// latest other recorded bonus month up to Current_Index_Mah. All totals are reset for each row.
        /// </summary>
        void Re_Mohasebe()
        {
            try
            {
                double Td_Rz_MOR = 0;

                double Td_Rz_Kas = 0;
                double Td_Rz_Kar = 0;
                double Td_Rz_Morkhasi = 0;
                double Td_Rz_Mazaya_MostamerDEG_In_MOR = 0;

                double Morkhasi_Kml_Rz_MOR = 0;

                double Td_Rz_Mostahghe_Hq = 0;
                string Var_Hoq1 = "0";
                string Var_Hoq2 = "0";

                double Td_Rz_Jaiyzeh_DEG = 0;
                double Td_Sat_Kr_Shgl = 0;
                double d_Sat_Kas = 0;
                double d_Sat_Kas1 = 0;

                string s1 = "";
                string s2 = "";

                bool chk = false;

                int mh_Kar = 0;

                // Each grid row is one employee, identified by its ID_tbl_TarafHesab cell.
                // long.Parse throws on an empty cell, which stops the rest of the recalculation
                // through the catch.
                for (int ii = 0; ii < dg.Rows.Count; ii++)
                {
                    Td_Rz_MOR = 0;

                    Td_Rz_Kas = 0;
                    Td_Rz_Kar = 0;
                    Td_Rz_Morkhasi = 0;
                    Morkhasi_Kml_Rz_MOR = 0;
                    Td_Rz_Mazaya_MostamerDEG_In_MOR = 0;
                    Td_Rz_Jaiyzeh_DEG = 0;
                    Td_Sat_Kr_Shgl = 0;
                    d_Sat_Kas = 0;
                    d_Sat_Kas1 = 0;

                    s1 = "";
                    s2 = "";

                    Td_Rz_Mostahghe_Hq = 0;
                    Var_Hoq1 = "0";
                    Var_Hoq2 = "0";

                    chk = false;

                    mh_Kar = 0;

                    // The starting month follows the latest other bonus row for this employee
                    // in the year. If there is none, mh_Kar stays 0 and the loop starts at month
                    // 1.
                    S1_Class.cmd.Parameters.AddWithValue("ID_tbl_Eyd1", ID_tbl_Eyd1);
                    dtSearch = S1_Class.select(@"select mh from tbl_Eyd 
                                        inner join tbl_Aglm_Eyd on tbl_Eyd.ID_tbl_Eyd=tbl_Aglm_Eyd.ID_tbl_Eyd
                                        where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly
                                                               + " and Mh<=" + Current_Index_Mah
                                                               + " and tbl_Eyd.ID_tbl_Eyd<>@ID_tbl_Eyd1"
                                                               + " and tbl_Aglm_Eyd.ID_tbl_TarafHesab="
                                                               + long.Parse(dg["ID_tbl_TarafHesab", ii].Value.ToString()) + " order by Mh desc");

                    if (dtSearch.Rows.Count > 0)
                    {
                        // Example: if another bonus covers month 6 and Current_Index_Mah is 9,
                        // mh_Kar is 6 and months 7, 8 and 9 are summed.
                        mh_Kar = int.Parse(dtSearch.Rows[0]["mh"].ToString());
                    }

                    // The month range ends at the current month. Months with no work record add
                    // nothing.
                    for (int i = mh_Kar + 1; i <= Current_Index_Mah; i++)
                    {
                        // Only Rows[0] of the work record is read for each month.
                        dtSabt_Karkard = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sabt_Karkard", "Call_In_Pyk", 0,
                                                                         Global_ID_tbl_SalMaly,
                                                                         @"AND(tbl_TarafHesab.ID_tbl_TarafHesab=" +
                                                                         long.Parse(dg["ID_tbl_TarafHesab", ii].Value.ToString()) + @")AND(tbl_Sabt_Karkard.Mh=" + i + ")", "frmEydi");


                        if (dtSabt_Karkard.Rows.Count > 0)
                        {
                            Td_Rz_Jaiyzeh_DEG = 0;
                            // chk becomes true once any month has a work record; only then are the
                            // row's cells overwritten at the end.
                            chk = true;
                            // The employee's decrees are scanned newest ID first, and the first
                            // one whose three date checks on Dt_Sdr, Dt_RSdr and Dt_ESdr pass is
                            // loaded into dtsodor_Hokm.
                            dtSearch = S1_Class.select("select ID_tbl_Sdr_Hkm,Dt_Sdr,Dt_RSdr,Dt_ESdr from tbl_Sdr_Hkm where ID_tbl_TarafHesab="
                                                       + long.Parse(dtSabt_Karkard.Rows[0]["ID_tbl_TarafHesab"].ToString())
                                                       + " order by ID_tbl_Sdr_Hkm desc");

                            bool Hokm_Found = false;
                            // The counter is the form field this.i, separate from the local month
                            // counter i, so the month loop is not disturbed. The field is left at
                            // the matched index or at the row count.
                            for (this.i = 0; this.i < dtSearch.Rows.Count; this.i++)
                            {
                                // The tested date is built from Current_Index_Mah, not from the
                                // loop month i, so every month in the range uses the decree valid
                                // at the current month. For a fiscal year starting "1402/01/01"
                                // and month 9, the date is "1402/9".
                                string Tarikh_Mah = GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" + Current_Index_Mah;
                                if (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(Tarikh_Mah, dtSearch.Rows[this.i]["Dt_Sdr"].ToString()) &&
                                    Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(Tarikh_Mah, dtSearch.Rows[this.i]["Dt_RSdr"].ToString()) &&
                                    Tarikh_Shamsi.Check_Date_IS_Higher_Or_No1(Tarikh_Mah, dtSearch.Rows[this.i]["Dt_ESdr"].ToString()))
                                {
                                    dtsodor_Hokm = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "Load1",
                                                                       long.Parse(dtSearch.Rows[this.i]["ID_tbl_Sdr_Hkm"].ToString()),
                                                                       GlobalVars.Global_ID_tbl_SalMaly, "",
                                                                       "frmSodor_Ahkam");
                                    Hokm_Found = true;
                                    break;
                                }
                            }

                            // Hokm_Found is tested first, so when nothing matched, a dtsodor_Hokm
                            // left over from an earlier pass decides nothing. The row's amount and
                            // hour cells and its decree ID are then set to "0".
                            if (!Hokm_Found || dtsodor_Hokm.Rows.Count <= 0)
                            {
                                string S =
                                    " برای پرسنل " + dtSabt_Karkard.Rows[0]["Name_TarafHesab"] + Environment.NewLine;
                                S = S + " جهت محاسبه عیدی ماه " + Current_Text_Mah + Environment.NewLine;
                                S = S + "هیچ حکمی در این بازه وجود ندارد";
                                MsgBox.ShowMessage(0, S, "خطا", "تایید", "بله",
                                   "انصراف", MessageBoxButtons.OK,
                                   MessageBoxIcon.Exclamation,
                                   MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
                                dg["Mbg", ii].Value = "0";
                                dg["Auto_Karkard", ii].Value = "0";
                                dg["NoAuto_Karkard", ii].Value = "0";
                                dg["ID_tbl_Sdr_Hkm", ii].Value = "0";

                            }
                            else if (double.Parse(dtsodor_Hokm.Rows[0]["MblgHog_P_Roz"].ToString()) <= 0)
                            {
                                // A decree with no positive daily base pay zeroes the row's cells,
                                // and continue moves on to the next month.
                                MsgBox.ShowMessage(0, " برای پرسنل " + dtsodor_Hokm.Rows[0]["Name_TarafHesab"] +
                                        " حقوق پایه روزانه به ثبت نرسیده است ", "خطا", "تایید", "بله",
                                        "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                dg["Mbg", ii].Value = "0";
                                dg["Auto_Karkard", ii].Value = "0";
                                dg["NoAuto_Karkard", ii].Value = "0";
                                dg["ID_tbl_Sdr_Hkm", ii].Value = "0";

                                continue;

                            }
                            else
                            {
                                // dtHokm is the decree template; it carries the yearly bonus days
                                // Td_Rz_Eyd and the daily working hours.
                                dtHokm = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hkm", "Load",
                                                                   long.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_Hkm"].ToString()),
                                                                   GlobalVars.Global_ID_tbl_SalMaly,
                                                                   "", "frmEydi");

                                // Unlike the checks above, a missing bonus-day count or missing
                                // daily hours clears every grid row and returns, ending the
                                // recalculation for all employees.
                                if (double.Parse(dtHokm.Rows[0]["Td_Rz_Eyd"].ToString()) <= 0)
                                {
                                    MsgBox.ShowMessage(0, " برای حکم، " + dtHokm.Rows[0]["Nam_Hkm"] +
                                            " تعداد روزهای مبنای محاسبه عیدی به ثبت نرسیده است ", "خطا", "تایید", "بله",
                                            "انصراف", MessageBoxButtons.OK,
                                            MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign);
                                    dg.Rows.Clear();
                                    return;
                                }

                                if (double.Parse(dtHokm.Rows[0]["Sat_Kar_Yek_Rz"].ToString()) <= 0 &&
                                    double.Parse(dtHokm.Rows[0]["Sat_Kar_Yek_Rz1"].ToString()) <= 0)
                                {
                                    MsgBox.ShowMessage(0, " برای حکم، " + dtHokm.Rows[0]["Nam_Hkm"] +
                                            " ساعت کار روزانه به ثبت نرسیده است ", "خطا", "تایید", "بله",
                                            "انصراف", MessageBoxButtons.OK,
                                            MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign);
                                    dg.Rows.Clear();
                                    return;
                                }
                                // The two daily-hour values are joined with ':' and split again.
                                // The second value is divided by 60 as minutes. Example: 8 and 0
                                // give s1 "0", which has no '/', so Td_Rz_Kar stays 8.
                                arr = (dtHokm.Rows[0]["Sat_Kar_Yek_Rz"].ToString() + ":" + dtHokm.Rows[0]["Sat_Kar_Yek_Rz1"].ToString()).Split(':');
                                Td_Rz_Kar = int.Parse(arr[0]);
                                if (arr.Length > 1 && arr[1].Trim() != "")
                                {
                                    // The fraction is split on '/', which matches a culture that
                                    // writes '/' as its decimal separator. For 8 hours and 30
                                    // minutes, 30/60 prints as "0/5", the parts become "8" and
                                    // "5", and s2 "8.5" is parsed invariantly to 8.5.
                                    s1 = (double.Parse(arr[1].Trim()) / 60).ToString();
                                    arr = s1.Split('/');
                                    if (arr.Length > 1)
                                    {
                                        s2 = (Td_Rz_Kar + int.Parse(arr[0])).ToString();
                                        s2 = s2 + "." + arr[1];
                                    }
                                    else s2 = (Td_Rz_Kar + int.Parse(arr[0])).ToString();
                                    Td_Rz_Kar = double.Parse(s2, CultureInfo.InvariantCulture);
                                }

                                Var_Hoq1 = dtsodor_Hokm.Rows[0]["ID_tbl_Sdr_Hkm"].ToString();
                                Var_Hoq2 = dtsodor_Hokm.Rows[0]["ID_tbl_VSzman"].ToString();

                                // Both totals start from the month's Karkard. Morkhasi_Kml_Rz_MOR
                                // is reduced below by the deductions ticked in the grid, while
                                // Td_Rz_Morkhasi keeps the gross figure for Auto_Karkard.
                                Morkhasi_Kml_Rz_MOR += double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString());
                                Td_Rz_Morkhasi += double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString());

                                Td_Rz_MOR += double.Parse(dtSabt_Karkard.Rows[0]["Ghibt_Roz"].ToString()) * Td_Rz_Kar;
                                Td_Rz_MOR += double.Parse(dtSabt_Karkard.Rows[0]["Rz_Morakhasi"].ToString()) * Td_Rz_Kar;
                                Td_Rz_MOR += double.Parse(dtSabt_Karkard.Rows[0]["Sat_Morakhasi_Kml"].ToString());
                                d_Sat_Kas =
                                    int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat"].ToString()) +
                                    int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat_Bedon_Tamas"].ToString());
                                d_Sat_Kas1 = int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat1"].ToString()) +
                                             int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat_Bedon_Tamas1"].ToString());
                                // Deduction minutes are turned into hours, so 90 becomes 1.5 and
                                // 45 becomes 0.75.
                                if (d_Sat_Kas1 > 0) d_Sat_Kas1 = d_Sat_Kas1 / 60;
                                Td_Rz_Kas += d_Sat_Kas + d_Sat_Kas1;

                                // The monthly bonus is one twelfth of the decree's bonus days,
                                // multiplied by a daily amount: the daily base pay plus one
                                // thirtieth of the first bonus-eligible continuing benefit.
                                // Example: 60 days give 5 days a month; a daily pay of 1,000,000
                                // plus 3,000,000 / 30 = 100,000 gives 1,100,000, and 5 × 1,100,000
                                // = 5,500,000.
                                Td_Rz_Jaiyzeh_DEG = double.Parse(dtHokm.Rows[0]["Td_Rz_Eyd"].ToString()) / 12;
                                Td_Rz_Mazaya_MostamerDEG_In_MOR = 0;

                                // Only benefits flagged chkEydi_MzyMostr=1 are fetched, and only
                                // the first row is added. The lookup uses the work record's
                                // ID_tbl_Sdr_Hkm, not the ID in dtsodor_Hokm.
                                dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm",
                                                                                    "Search_Mazaya_In_Pyk",
                                                                                    long.Parse(dtSabt_Karkard.Rows[0]["ID_tbl_Sdr_Hkm"].ToString()),
                                                                                    GlobalVars.Global_ID_tbl_SalMaly,
                                                                                    @"and tbl_MzyMostr.chkEydi_MzyMostr=1",
                                                                                    "frmSodor_Ahkam");


                                if (dtSearch1.Rows.Count > 0)
                                {
                                    Td_Rz_Mazaya_MostamerDEG_In_MOR += (double.Parse(dtSearch1.Rows[0]["Mbg"].ToString())) / 30;
                                }

                                Td_Rz_Mazaya_MostamerDEG_In_MOR += double.Parse(dtsodor_Hokm.Rows[0]["MblgHog_P_Roz"].ToString());
                                Td_Rz_Jaiyzeh_DEG = Td_Rz_Mazaya_MostamerDEG_In_MOR * Td_Rz_Jaiyzeh_DEG;

                                // The working-hours row is looked up by the decree template and
                                // the loop month i; its JM_Sat_Kar is the number of hours the
                                // month requires.
                                dtJadval_Sat_Kari_Hokm = S1_Class.select(@"select tbl_Aglm_JD_St_Kr_Hkm.* from tbl_JD_Sat_Kr_Hkm
                                                 inner join tbl_Aglm_JD_St_Kr_Hkm on tbl_JD_Sat_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm=tbl_Aglm_JD_St_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm
                                                 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly +
                                                                                  "  and ID_tbl_Hkm="
                                                                                  + dtHokm.Rows[0]["ID_tbl_Hkm"] +
                                                                                  " and Mh=" + i);
                                // Td_Sat_Kr_Shgl is the month's counted hours. Each ticked
                                // deduction subtracts from it. The first one starts from Karkard,
                                // and a later one restarts from Karkard if the running value is
                                // not positive. Example: Karkard 176, one absence day at 8 hours
                                // and 16 unpaid leave hours give 176 − 8 = 168, then 152.
                                Td_Sat_Kr_Shgl = 0;
                                // A grid flag counts only when its cell is non-null, non-empty and
                                // Convert.ToBoolean reads it as true; any text other than True or
                                // False makes that call throw.
                                if (dg["Ksr_Ghyb", ii].Value != null && dg["Ksr_Ghyb", ii].Value.ToString() != "" &&
                                    Convert.ToBoolean(dg["Ksr_Ghyb", ii].Value.ToString()))
                                {
                                    Td_Sat_Kr_Shgl = double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString()) -
                                                     (double.Parse(dtSabt_Karkard.Rows[0]["Ghibt_Roz"].ToString()) * Td_Rz_Kar);

                                    Morkhasi_Kml_Rz_MOR -= (double.Parse(dtSabt_Karkard.Rows[0]["Ghibt_Roz"].ToString()) * Td_Rz_Kar);
                                }
                                if (dg["Ksr_Mkhs_Bed_Hog", ii].Value != null &&
                                    dg["Ksr_Mkhs_Bed_Hog", ii].Value.ToString() != "" &&
                                    Convert.ToBoolean(dg["Ksr_Mkhs_Bed_Hog", ii].Value.ToString()))
                                {
                                    if (Td_Sat_Kr_Shgl > 0)
                                        Td_Sat_Kr_Shgl -= double.Parse(dtSabt_Karkard.Rows[0]["Morkhs_Bed_Hog"].ToString());
                                    else Td_Sat_Kr_Shgl = double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString()) -
                                                         double.Parse(dtSabt_Karkard.Rows[0]["Morkhs_Bed_Hog"].ToString());
                                    Morkhasi_Kml_Rz_MOR -= double.Parse(dtSabt_Karkard.Rows[0]["Morkhs_Bed_Hog"].ToString());
                                }
                                if (dg["Ksr_Sat", ii].Value != null && dg["Ksr_Sat", ii].Value.ToString() != "" &&
                                     Convert.ToBoolean(dg["Ksr_Sat", ii].Value.ToString()))
                                {
                                    // The hour deductions d_Sat_Kas plus the converted minutes
                                    // d_Sat_Kas1 come off both the counted hours and the net
                                    // total. Example: 2 hours and 90 minutes remove 3.5.
                                    if (Td_Sat_Kr_Shgl > 0) Td_Sat_Kr_Shgl -= d_Sat_Kas + d_Sat_Kas1;
                                    else Td_Sat_Kr_Shgl = double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString()) -
                                                        (d_Sat_Kas + d_Sat_Kas1);
                                    Morkhasi_Kml_Rz_MOR -= d_Sat_Kas + d_Sat_Kas1;
                                }

                                // The full Karkard is used only when all three flags are present
                                // and false. If no flag is ticked but any of the cells is null or
                                // empty, Td_Sat_Kr_Shgl stays 0 and the month adds nothing to the
                                // bonus.
                                if (dg["Ksr_Ghyb", ii].Value != null && dg["Ksr_Ghyb", ii].Value.ToString() != "" && !Convert.ToBoolean(dg["Ksr_Ghyb", ii].Value.ToString()) &&
                                    (dg["Ksr_Mkhs_Bed_Hog", ii].Value != null && dg["Ksr_Mkhs_Bed_Hog", ii].Value.ToString() != "" && !Convert.ToBoolean(dg["Ksr_Mkhs_Bed_Hog", ii].Value.ToString())) &&
                                    (dg["Ksr_Sat", ii].Value != null && dg["Ksr_Sat", ii].Value.ToString() != "" && !Convert.ToBoolean(dg["Ksr_Sat", ii].Value.ToString())))
                                {

                                    Td_Sat_Kr_Shgl = double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString());
                                }
                                // This assumes a working-hours table row exists for the summed
                                // month. When fewer hours were worked than the table requires, the
                                // month is prorated. Example: 132 of 176 hours gives 0.75 ×
                                // 5,500,000 = 4,125,000. When the hours are equal or more, the
                                // full monthly amount is paid.
                                if (int.Parse(dtJadval_Sat_Kari_Hokm.Rows[0]["JM_Sat_Kar"].ToString()) > Td_Sat_Kr_Shgl)
                                {
                                    Td_Rz_Mostahghe_Hq += ((Td_Sat_Kr_Shgl) / int.Parse(dtJadval_Sat_Kari_Hokm.Rows[0]["JM_Sat_Kar"].ToString())) * Td_Rz_Jaiyzeh_DEG;
                                }
                                else if (Td_Sat_Kr_Shgl >= int.Parse(dtJadval_Sat_Kari_Hokm.Rows[0]["JM_Sat_Kar"].ToString()))
                                {
                                    Td_Rz_Mostahghe_Hq += Td_Rz_Jaiyzeh_DEG;
                                }
                            }

                        }
                    }

                    // Rows with no work record in the range keep their earlier Mbg and hour
                    // values. Mbg gets the summed bonus, Auto_Karkard the gross Karkard total, and
                    // NoAuto_Karkard the total after the ticked deductions.
                    if (chk == true)
                    {
                        dg["Mbg", ii].Value = Td_Rz_Mostahghe_Hq;
                        dg["Auto_Karkard", ii].Value = Td_Rz_Morkhasi;
                        dg["NoAuto_Karkard", ii].Value = Morkhasi_Kml_Rz_MOR;
                    }
                }
            }
            catch (Exception ex)
            {
                // Cells are written row by row, so a failure part way through leaves earlier rows
                // updated and the rest unchanged.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله",
                                       "انصراف", MessageBoxButtons.OK,
                                       MessageBoxIcon.Exclamation,
                                       MessageBoxDefaultButton.Button1,
                                       MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
