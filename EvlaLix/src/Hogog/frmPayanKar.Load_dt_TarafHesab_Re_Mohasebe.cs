/*
 * Loads a saved end-of-service record into the form and decides how far it may still be edited. It
 * also lets the user pick a counterparty only through a search dialog, and recalculates each grid
 * row's amount from monthly work records and rulings. Load_dt reads the record, its voucher and
 * its attachments, then locks the controls if the voucher is final, a payment exists, or the
 * fiscal year or its profit-and-loss accounts are closed. The counterparty combo and the search
 * dialog pass the name, code and ID back and forth through GlobalVars. Re_Mohasebe fills the Mbg,
 * Auto_Karkard and NoAuto_Karkard cells of each grid row.
 */
using ClassLayer;
using CrystalDecisions.CrystalReports.Engine;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using DorlaRex;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmPayanKar : Form
    {
        /// <summary>
        /// Reads the record whose ID is in ID_tbl_Pyk1 and runs its lock checks in a fixed order:
        /// final voucher, existing payment, closing voucher, profit-and-loss closing. The first
        /// check that matches shows its message and returns, so later checks are skipped. Any
        /// exception, for example from a voucher query that returns no rows, is caught below; it
        /// disables the tools and shows the exception text.
        /// </summary>
        void Load_dt()
        {
            try
            {

                dtOld = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pyk", "Load", ID_tbl_Pyk1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmPayanKar");

                // No row for this ID and fiscal year means the record can't be shown. The ID is
                // reset and the form closes before any button is enabled.
                if (dtOld.Rows.Count <= 0)
                {
                    ID_tbl_Pyk1 = 0;
                    // Set before Close() so the value is already in place while the form is
                    // closing.
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return;
                }

                // These buttons are enabled first. The lock branches below then call
                // Change_Enable_Tools(false) and turn back on only the buttons each case still
                // allows.
                btnSave.Enabled = true;
                btnDel.Enabled = true;
                btnView_Sanad.Enabled = true;
                if (rdoPA.Checked == true)
                {
                    btnPardakht1.Enabled = true;
                }

                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Pyk1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Pyk", "frmPayanKar");

                // The voucher ID is read from the record's first row; text that isn't a number
                // throws and lands in the catch.
                Variable_ID_tbl_S1 = long.Parse(dtOld.Rows[0]["ID_tbl_S1"].ToString());
                dt_Old_S = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmList_PayanKar");

                //""""""""""""""""""" Peyvast
                GlobalVars.dtPeyvast_Factors = null;

                // The attachment table is rebuilt from scratch with six columns in this order. The
                // loop below writes by column index 0 to 5, so the order here must not change.
                GlobalVars.dtPeyvast_Factors = new DataTable();
                GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", System.Type.GetType("System.String"));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", System.Type.GetType("System.String"));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", System.Type.GetType("System.Byte[]"));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", System.Type.GetType("System.String"));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", System.Type.GetType("System.String"));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", System.Type.GetType("System.String"));

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pyk", "Load_F", ID_tbl_Pyk1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmPayanKar");

                DataRow dr;
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // The new row is added before it is filled. Because the table starts empty,
                    // Rows[i] is always the row just added.
                    dr = GlobalVars.dtPeyvast_Factors.NewRow();
                    GlobalVars.dtPeyvast_Factors.Rows.Add(dr);
                    GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    // The stored bytes are cast directly; a cell that doesn't hold a byte array
                    // throws and ends the whole load in the catch.
                    GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                    GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    // Every attachment loaded here is marked as already stored, with an empty
                    // path, because its bytes came from the database and not from a local file.
                    GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                }
                // Attachments are loaded before this check, so they are still available even when
                // the record is locked. The message says the selected end-of-service voucher is
                // final, and only viewing the voucher stays enabled.
                if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                {

                    MsgBox.ShowMessage(0, ".سند پایانکار انتخاب شده قطعی شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Change_Enable_Tools(false);

                    btnView_Sanad.Enabled = true;
                    dg_CellEndEdit(null, null);
                    this.Cursor = Cursors.Default;
                    return;
                }

                // A payment link counts only if the text is not "0", not blank, and parses to more
                // than zero. The blank test comes before long.Parse, so an empty cell never
                // reaches the parse.
                if (dtOld.Rows[0]["ID_tbl_PA1"].ToString() != "0" && dtOld.Rows[0]["ID_tbl_PA1"].ToString().Trim() != "" && long.Parse(dtOld.Rows[0]["ID_tbl_PA1"].ToString()) > 0)
                {
                    MsgBox.ShowMessage(0, ".پرداختی برای پایانکار صورت گرفته است. امکان ویرایش مبلغ ندارد", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Change_Enable_Tools(false);
                    // Unlike the other lock branches, the grid is made read-only and delete and
                    // payment stay enabled, so only the amounts are frozen.
                    dg.ReadOnly = true;
                    btnView_Sanad.Enabled = true;
                    btnDel.Enabled = true;
                    btnPardakht1.Enabled = true;



                    dg_CellEndEdit(null, null);
                    this.Cursor = Cursors.Default;
                    return;
                }
                
                // Searches the whole fiscal year, with ID 0 and a type filter, for a closing
                // voucher. Any match means the year is closed and the record is locked.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_PayanKar");
                if (dtSearch.Rows.Count > 0)
                {

                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Change_Enable_Tools(false);

                    btnView_Sanad.Enabled = true;
                    dg_CellEndEdit(null, null);

                    return;
                }
                // Same search for a voucher of the profit-and-loss closing type. Any match locks
                // the record the same way.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_PayanKar");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Change_Enable_Tools(false);
                    btnView_Sanad.Enabled = true;
                    dg_CellEndEdit(null, null);
                    return;
                }
                // The cursor is reset here on the path that passes all checks.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // On any failure the tools are disabled, so a half-loaded record can't be saved.
                this.Cursor = Cursors.Default;
                Change_Enable_Tools(false);

                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// The counterparty combo can be used only while this box is checked.
        /// </summary>
        private void chkTarafHesab_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTarafHesab.Checked == true)
            {
                cmbName_TarafHesab.Enabled = true;
            }
            else
            {
                cmbName_TarafHesab.Enabled = false;
            }
        }
        /// <summary>
        /// Space opens the counterparty search. Backspace, Delete, Ctrl+V and Ctrl+X are
        /// suppressed, so the selection can't be changed by editing its text.
        /// </summary>
        private void cmbName_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                // The current name, code and ID are put into the globals before the dialog opens.
                // If the dialog leaves them unchanged, the three fields keep their values when
                // they are copied back.
                GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_TarafHesab.Text.Trim();
                GlobalVars.Global_Code_Hesab_Sarfasl = lblCode_TarafHesab.Text.Trim();
                GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text.Trim();
                GlobalVars.Global_Search_Str = "";
                frmSearch_Select_Tafsil1 frmSearch_Select_Tafsil1_ = new frmSearch_Select_Tafsil1("frmPayanKar", "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");
                // The dialog is placed at the combo's left edge, 80 pixels below its bottom,
                // converted from form coordinates to screen coordinates.
                Point p1 = new Point(cmbName_TarafHesab.Left, cmbName_TarafHesab.Bottom + 80);
                Point p = this.PointToScreen(p1);
                frmSearch_Select_Tafsil1_.Location = p;
                frmSearch_Select_Tafsil1_.ShowDialog();
                // ShowDialog blocks, so these lines run only after the dialog closes and read
                // whatever it left in the globals.
                cmbName_TarafHesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                lblCode_TarafHesab.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
                txtID_tbl_TarafHesab.Text = GlobalVars.Global_ID_tbl;
            }
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.SuppressKeyPress = true;
            }
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Opening the drop-down runs the same search-and-copy-back steps as pressing Space.
        /// </summary>
        private void cmbName_TarafHesab_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_TarafHesab.Text.Trim();
            GlobalVars.Global_Code_Hesab_Sarfasl = lblCode_TarafHesab.Text.Trim();
            GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text.Trim();
            GlobalVars.Global_Search_Str = "";
            frmSearch_Select_Tafsil1 frmSearch_Select_Tafsil1_ = new frmSearch_Select_Tafsil1("frmPayanKar", "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");
            Point p1 = new Point(cmbName_TarafHesab.Left, cmbName_TarafHesab.Bottom + 80);
            Point p = this.PointToScreen(p1);
            frmSearch_Select_Tafsil1_.Location = p;
            frmSearch_Select_Tafsil1_.ShowDialog();
            cmbName_TarafHesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            lblCode_TarafHesab.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = GlobalVars.Global_ID_tbl;
        }

        /// <summary>
        /// Digits, control characters, letters, punctuation, separators, surrogates and symbols are
        /// all blocked. This leaves almost no typed character through, and Space is also blocked
        /// here after KeyDown has already opened the search.
        /// </summary>
        private void cmbName_TarafHesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            else
                if (char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
                if (char.IsLetter(e.KeyChar))
            {
                e.Handled = true;
            }
            else
                if (char.IsPunctuation(e.KeyChar))
            {
                e.Handled = true;
            }
            else
                if (char.IsSeparator(e.KeyChar))
            {
                e.Handled = true;
            }
            else
                if (char.IsSurrogate(e.KeyChar))
            {
                e.Handled = true;
            }
            else
                if (char.IsSymbol(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                // Reached only by characters that fall into none of the classes tested above.
                e.Handled = false;
            }
        }


        /// <summary>
        /// Recalculates each grid row, which is one person. It uses the months after that person's
        /// latest other end-of-service record, up to Current_Index_Mah. A missing day count or
        /// missing daily hours on a ruling clears the whole grid and stops the run; errors thrown
        /// part-way leave earlier rows already updated.
        /// </summary>
        void Re_Mohasebe()
        {
            try
            {
                String sb = "";
                String s = "";
                double MsDarRoz = 0;
                double MblgMzYm = 0;
                double mblgdrmh = 0;
                double mblgdrmh_tamin = 0;
                double chkhkm = 0;
                double chktam = 0;
                double khatam = 0;
                double chkbs = 0;
                double kbs = 0;
                string IdHkm = "0";
                string IdVSZ = "0";
                Boolean chk_Hokm = false;

                int MhEjad_Pyk = 0;
                for (int hesab=0;hesab< dg.Rows.Count;hesab++)
                {
                     // Totals are reset for each person. mblgdrmh and MsDarRoz are not reset here,
                     // but each month sets them again before it uses them.
                     MblgMzYm = 0;
                     chkhkm = 0;
                     chktam = 0;
                     khatam = 0;
                     chkbs = 0;
                     kbs = 0;
                     IdHkm = "0";
                     IdVSZ = "0";
                     chk_Hokm = false;

                     MhEjad_Pyk = 0;

                    // The loop starts after the latest month of this person's other end-of-service
                    // records. If none is found the loop starts at month 1, and every month up to
                    // the current one is added up.
                    S1_Class.cmd.Parameters.AddWithValue("ID_tbl_Pyk1", ID_tbl_Pyk1);
                    // Only months up to the current one in this fiscal year count, and this
                    // record's own months are excluded through @ID_tbl_Pyk1. Sorting by Mh
                    // descending puts the latest month first.
                    dtSearch = S1_Class.select("select mh from tbl_Pyk \r\n                                        inner join tbl_Aglm_Pyk on tbl_Pyk.ID_tbl_Pyk=tbl_Aglm_Pyk.ID_tbl_Pyk\r\n                                        where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " and Mh<=" + Current_Index_Mah + " and tbl_Pyk.ID_tbl_Pyk<>@ID_tbl_Pyk1 and tbl_Aglm_Pyk.ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab",hesab].Value.ToString()) + " order by Mh desc");

                    if (dtSearch.Rows.Count > 0)
                    {
                         MhEjad_Pyk = int.Parse(dtSearch.Rows[0]["mh"].ToString());
                    }
                    // For example, if another record already covers month 4 and Current_Index_Mah
                    // is 9, months 5 to 9 are processed. With no other record, months 1 to 9 are
                    // processed.
                    for (int Mh = MhEjad_Pyk + 1; Mh <= Current_Index_Mah; Mh++)
                    {
                        // A month with no work record for this person is skipped and adds nothing.
                        dtSabt_Karkard = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sabt_Karkard", "Call_In_Pyk", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(tbl_TarafHesab.ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", hesab].Value.ToString()) + ")AND(tbl_Sabt_Karkard.Mh=" + Mh + ")", "frmPayanKar");

                        if (dtSabt_Karkard.Rows.Count > 0)
                        {
                            mblgdrmh = 0;
                            // Set as soon as any month has a work record, before it is known
                            // whether a valid ruling exists.
                            chk_Hokm = true;


                            // The person's rulings are fetched newest ID first, so the first one
                            // that passes the date checks wins.
                            dtSearch = S1_Class.select("select ID_tbl_Sdr_Hkm,Dt_Sdr,Dt_RSdr,Dt_ESdr from tbl_Sdr_Hkm where ID_tbl_TarafHesab=" + long.Parse(dtSabt_Karkard.Rows[0]["ID_tbl_TarafHesab"].ToString()) + " order by ID_tbl_Sdr_Hkm desc");
                            Boolean Sudor_Berie_Eshtebai = false;
                            // i is not declared here; the loop uses a member of the form. The
                            // three date checks compare the ruling's dates with a year/month
                            // string built from the fiscal year's first four characters and
                            // Current_Index_Mah, for example "1402/5".
                            for (i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                   if ( !Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" + Current_Index_Mah, dtSearch.Rows[i]["Dt_Sdr"].ToString()) ) continue;
                                   if ( !Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" + Current_Index_Mah, dtSearch.Rows[i]["Dt_RSdr"].ToString()) ) continue;
                                   if ( !Tarikh_Shamsi.Check_Date_IS_Higher_Or_No1(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" + Current_Index_Mah, dtSearch.Rows[i]["Dt_ESdr"].ToString()) ) continue;
                                   dtsodor_Hokm = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "Load1", long.Parse(dtSearch.Rows[i]["ID_tbl_Sdr_Hkm"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmSodor_Ahkam");
                                    Sudor_Berie_Eshtebai = true;
                                    break;
                            }

                            // If no ruling passed, the first test is true and the second is never
                            // evaluated. This means dtsodor_Hokm is read only when this loop has
                            // just loaded it.
                            if (!Sudor_Berie_Eshtebai || !(dtsodor_Hokm.Rows.Count > 0))
                            {
                                String Str_Msg = " برای پرسنل " + dtSabt_Karkard.Rows[0]["Name_TarafHesab"].ToString() + System.Environment.NewLine;
                                Str_Msg += " جهت محاسبه پایانکار ماه " + Current_Text_Mah + System.Environment.NewLine;
                                Str_Msg += "هیچ حکمی در این بازه وجود ندارد";

                                MsgBox.ShowMessage(0, Str_Msg, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // The row is zeroed and the month adds nothing. If chk_Hokm is
                                // true, these cells are overwritten by the row's totals after the
                                // month loop.
                                dg["Mbg", hesab].Value = "0";
                                dg["Auto_Karkard", hesab].Value = "0";
                                dg["NoAuto_Karkard", hesab].Value = "0";
                                dg["ID_tbl_Sdr_Hkm", hesab].Value = "0";
                            }
                            else
                                if (double.Parse(dtsodor_Hokm.Rows[0]["MblgHog_P_Roz"].ToString()) <= 0)
                            {
                                // A ruling whose daily base salary is zero or negative zeroes the
                                // row in the same way.
                                MsgBox.ShowMessage(0, " برای پرسنل " + dtsodor_Hokm.Rows[0]["Name_TarafHesab"].ToString() + " حقوق پایه روزانه به ثبت نرسیده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                dg["Mbg", hesab].Value = "0";
                                dg["Auto_Karkard", hesab].Value = "0";
                                dg["NoAuto_Karkard", hesab].Value = "0";
                                dg["ID_tbl_Sdr_Hkm", hesab].Value = "0";
                            }
                            else
                            {
                                // Loads the ruling definition that the issued ruling points to; it
                                // supplies the day count and daily hours.
                                dtHokm = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hkm", "Load", long.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_Hkm"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPayanKar");

                                if (double.Parse(dtHokm.Rows[0]["Td_Rz_PyK"].ToString()) <= 0)
                                {
                                    MsgBox.ShowMessage(0, " برای حکم، " + dtHokm.Rows[0]["Nam_Hkm"].ToString() + " تعداد روزهای مبنای محاسبه پایانکار به ثبت نرسیده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    // A missing day count stops the whole recalculation and clears
                                    // every grid row, including rows already computed.
                                    dg.Rows.Clear();
                                    return;
                                }
                                if (double.Parse(dtHokm.Rows[0]["Sat_Kar_Yek_Rz"].ToString()) <= 0 && double.Parse(dtHokm.Rows[0]["Sat_Kar_Yek_Rz1"].ToString()) <= 0)
                                {
                                    MsgBox.ShowMessage(0, " برای حکم، " + dtHokm.Rows[0]["Nam_Hkm"].ToString() + " ساعت کار روزانه به ثبت نرسیده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    dg.Rows.Clear();
                                    return;
                                }
                                 // The hours and minutes are joined as "h:m" and split again, so
                                 // arr[0] is the whole hours and arr[1] the minutes.
                                 arr = (dtHokm.Rows[0]["Sat_Kar_Yek_Rz"].ToString() + ":" + dtHokm.Rows[0]["Sat_Kar_Yek_Rz1"].ToString()).Split(':');
                                MsDarRoz = int.Parse(arr[0]);
                                if (arr.Length > 1 && arr[1].Trim() != "")
                                {
                                     // The minutes become a fraction of an hour; for example, 30
                                     // minutes gives 0.5. Its text is then split on '/'.
                                     sb =(double.Parse(arr[1].Trim())/60).ToString() ;
                                    arr = sb.Split('/');
                                    if (arr.Length > 1)
                                    {
                                        // If the fraction text reads "0/5", the hours 7 plus the
                                        // part 0, with "5" appended after a dot, give "7.5".
                                        // Without a '/', the text is added to the hours as a whole
                                        // number.
                                        s= (MsDarRoz + int.Parse(arr[0])).ToString();
                                        s = s + "." + arr[1];
                                    }
                                    else
                                        s= (MsDarRoz + int.Parse(arr[0])).ToString();

                                    // Parsed with the invariant culture because s was built with
                                    // '.' as the decimal point.
                                    MsDarRoz = double.Parse(s, CultureInfo.InvariantCulture);
                                }
                                IdHkm = dtsodor_Hokm.Rows[0]["ID_tbl_Sdr_Hkm"].ToString();
                                IdVSZ = dtsodor_Hokm.Rows[0]["ID_tbl_VSzman"].ToString();
                                 // The full monthly work hours go into both totals. chkbs is later
                                 // reduced by whichever deductions are switched on for this row.
                                 chkhkm += double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString());
                                 chkbs += double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString());

                                // Absence days and leave days are turned into hours by multiplying
                                // by the daily hours; full leave hours are added directly.
                                chktam += double.Parse(dtSabt_Karkard.Rows[0]["Ghibt_Roz"].ToString()) * MsDarRoz;
                                khatam += (double.Parse(dtSabt_Karkard.Rows[0]["Rz_Morakhasi"].ToString()) * MsDarRoz) + double.Parse(dtSabt_Karkard.Rows[0]["Sat_Morakhasi_Kml"].ToString());
                                // The short-hour counts are parsed as whole numbers, so text with
                                // a decimal part throws into the catch.
                                double KarHaySatiEzafe = int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat"].ToString()) + int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat_Bedon_Tamas"].ToString());
                                double KarHaySatiEzafe1 = int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat1"].ToString()) + int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat_Bedon_Tamas1"].ToString());

                                // The minute parts of the short-hour counts are turned into hours
                                // before they are added to the hour parts, so 90 minutes adds 1.5
                                // and 45 minutes adds 0.75.
                                KarHaySatiEzafe1 /= 60;

                                  kbs += KarHaySatiEzafe + KarHaySatiEzafe1;
                                 // The number of base days is spread over 12 months; for example,
                                 // 30 days gives 2.5 days per month.
                                 mblgdrmh =double.Parse(dtHokm.Rows[0]["Td_Rz_PyK"].ToString()) / 12;
                                 mblgdrmh_tamin =0;
                                // Only benefits flagged for end-of-service are fetched, using the
                                // work record's ruling ID, and only the first row is used.
                                dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "Search_Mazaya_In_Pyk", long.Parse(dtSabt_Karkard.Rows[0]["ID_tbl_Sdr_Hkm"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "and tbl_MzyMostr.chkPayankar_MzyMostr=1", "frmSodor_Ahkam");
                                if (dtSearch1.Rows.Count > 0)
                                {
                                    // The monthly benefit is turned into a daily amount by
                                    // dividing by 30, then added to the daily base salary.
                                    mblgdrmh_tamin += double.Parse(dtSearch1.Rows[0]["Mbg"].ToString()) / 30;
                                }
                               mblgdrmh_tamin += double.Parse(dtsodor_Hokm.Rows[0]["MblgHog_P_Roz"].ToString());

                                // For example, a benefit of 3,000,000 gives 100,000 a day. Adding
                                // a daily base of 1,000,000 gives 1,100,000, and multiplied by 2.5
                                // days that is 2,750,000 for the month.
                                mblgdrmh = mblgdrmh_tamin * mblgdrmh;

                               // The ruling's required working hours for month Mh come from the
                               // first row of this table. If there is no row, the read below
                               // throws into the catch.
                               dtJadval_Sat_Kari_Hokm = S1_Class.select("select tbl_Aglm_JD_St_Kr_Hkm.* from tbl_JD_Sat_Kr_Hkm\r\n                                                 inner join tbl_Aglm_JD_St_Kr_Hkm on tbl_JD_Sat_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm=tbl_Aglm_JD_St_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm\r\n                                                 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + "  and ID_tbl_Hkm=" + long.Parse(dtHokm.Rows[0]["ID_tbl_Hkm"].ToString()) + " and Mh=" + Mh);
                                 double KarHaySati = 0;

                                // With the absence deduction on, the billable hours are the work
                                // hours minus absence days times the daily hours. The same amount
                                // comes off chkbs.
                                if (dg["Ksr_Ghyb", hesab].Value != null && dg["Ksr_Ghyb", hesab].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Ghyb", hesab].Value.ToString()) == true)
                                {
                                     KarHaySati = double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString()) - (double.Parse(dtSabt_Karkard.Rows[0]["Ghibt_Roz"].ToString()) * MsDarRoz);
                                     chkbs -= double.Parse(dtSabt_Karkard.Rows[0]["Ghibt_Roz"].ToString()) * MsDarRoz;

                                }
                                if (dg["Ksr_Mkhs_Bed_Hog", hesab].Value != null && dg["Ksr_Mkhs_Bed_Hog", hesab].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Mkhs_Bed_Hog", hesab].Value.ToString()) == true)
                                {
                                    // If an earlier deduction has already left a positive value,
                                    // this one is subtracted from it. Otherwise the calculation
                                    // starts again from the full work hours.
                                    if (KarHaySati > 0) KarHaySati -= double.Parse(dtSabt_Karkard.Rows[0]["Morkhs_Bed_Hog"].ToString()); else KarHaySati = double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString()) - double.Parse(dtSabt_Karkard.Rows[0]["Morkhs_Bed_Hog"].ToString());
                                     chkbs -= double.Parse(dtSabt_Karkard.Rows[0]["Morkhs_Bed_Hog"].ToString());

                                }
                                if (dg["Ksr_Sat", hesab].Value != null && dg["Ksr_Sat", hesab].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Sat", hesab].Value.ToString()) == true)
                                {
                                    // Short hours and short minutes, both in hours by now, are
                                    // deducted the same way.
                                    if (KarHaySati > 0) KarHaySati -= KarHaySatiEzafe + KarHaySatiEzafe1; else KarHaySati = double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString()) - (KarHaySatiEzafe + KarHaySatiEzafe1);
                                    chkbs -= KarHaySatiEzafe + KarHaySatiEzafe1;
                                }
                                // Full work hours are used only when all three flags are filled
                                // and false. A null or empty flag with the others false leaves
                                // KarHaySati at 0, so the month adds nothing.
                                if (dg["Ksr_Ghyb", hesab].Value != null && dg["Ksr_Ghyb", hesab].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Ghyb", hesab].Value.ToString()) == false && dg["Ksr_Mkhs_Bed_Hog", hesab].Value != null && dg["Ksr_Mkhs_Bed_Hog", hesab].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Mkhs_Bed_Hog", hesab].Value.ToString()) == false && dg["Ksr_Sat", hesab].Value != null && dg["Ksr_Sat", hesab].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Sat", hesab].Value.ToString()) == false)   KarHaySati = double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString());

                                // Fewer hours than required gives a share of the monthly amount.
                                // For example, 132 of 176 hours is 0.75, and 0.75 times 2,750,000
                                // is 2,062,500. At or above 176 hours the full amount is added.
                                if (int.Parse(dtJadval_Sat_Kari_Hokm.Rows[0]["JM_Sat_Kar"].ToString())>KarHaySati)
                                {
                                    MblgMzYm += KarHaySati / int.Parse(dtJadval_Sat_Kari_Hokm.Rows[0]["JM_Sat_Kar"].ToString()) * mblgdrmh;
                                }
                                else if (KarHaySati>=int.Parse(dtJadval_Sat_Kari_Hokm.Rows[0]["JM_Sat_Kar"].ToString()))
                                {
                                    MblgMzYm += mblgdrmh;
                                }




                            }
                        }
                    }
                    // Rows with no work record in any processed month keep their old cell values.
                    // Any month with a work record writes the totals, even a month whose ruling
                    // check zeroed the row.
                    if (chk_Hokm)
                    {
                        dg["Mbg", hesab].Value = MblgMzYm;
                        dg["Auto_Karkard", hesab].Value = chkhkm;
                        dg["NoAuto_Karkard", hesab].Value = chkbs;
                    }

                }
            }
            catch (Exception ex)
            {

                // Errors are only shown; rows updated before the failure keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }




        }
    }

}
