/*
 * Copies and pastes lines of the DGS2 grid, opens a copy dialog for checked rows, shows or hides
 * the Arz columns, prints the loaded tbl_S1 record and moves between tbl_S1 records. Copy and
 * paste share the Arr_Copy_Rows array: a copy fills it in the mode named by
 * Flag_To_Copy_Cell_Or_Rows, and a later paste reads it back in the mode named by
 * Flag_To_Past_Cell_Or_Rows. A copy must therefore come before a paste, and the slot layout must
 * match in both handlers. Navigation uses _ID_tbl_S1 and the position field ROW_NUMBER_tbl_S1,
 * counted over the tbl_S1 rows whose ID_tbl_SalMaly equals GlobalVars.Global_ID_tbl_SalMaly in
 * ID_tbl_S1 order, and reloads the form through Load_Dt_Information. Printing and navigation both
 * write to the dtSearch field.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Maly_Class;
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using EvlaLix.Reports;





namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad : Form
    {
        /// <summary>
        /// Fills Arr_Copy_Rows from the current cell or row of DGS2. In cell mode only slots 0 and
        /// 1 are used: slot 0 holds the marker "Copy_Cell" and slot 1 holds the value. In row mode
        /// all 21 slots follow a fixed layout that btnPast_Click reads back by index.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (DGS2.Rows.Count <= 0) return;
                if (Flag_To_Copy_Cell_Or_Rows == "Copy_Cell")
                {
                    // Clears all 21 slots, which are indices 0 to 20, so nothing from an earlier
                    // row copy survives a cell copy. If the current column is not one of the three
                    // allowed below, the array stays empty and any later paste returns without
                    // writing.
                    for (int i = 0; i < 21; i++)
                        Arr_Copy_Rows[i] = "";

                    // Only Desc_S2, Bedehkar_S2 and Bestankar_S2 can be copied as a single cell.
                    // btnPast_Click applies the same column test on the target side.
                    if ((DGS2.CurrentCell.ColumnInfo.Name == "Desc_S2") ||
                       (DGS2.CurrentCell.ColumnInfo.Name == "Bedehkar_S2") ||
                       (DGS2.CurrentCell.ColumnInfo.Name == "Bestankar_S2"))
                    {
                        if (DGS2.CurrentCell != null)
                            if (DGS2.CurrentCell.Value.ToString().Trim() != "")
                            {
                                Arr_Copy_Rows[0] = "Copy_Cell";
                                Arr_Copy_Rows[1] = DGS2.CurrentCell.Value.ToString().Trim();
                            }
                            else
                            {
                                // A blank cell is still recorded as a cell copy. Pasting it writes
                                // an empty string over the target cell.
                                Arr_Copy_Rows[0] = "Copy_Cell";
                                Arr_Copy_Rows[1] = "";
                            }
                    }
                }

                else if (Flag_To_Copy_Cell_Or_Rows == "Copy_Row")
                {
                    // A row copy is refused when the loaded dtOld_S1 header has Type_ES1 equal to
                    // one of the three listed values, or Vazyat_S1 equal to "دائم". In that case
                    // Arr_Copy_Rows keeps whatever it held before. btnPast_Click repeats this
                    // guard.
                    if (dtOld_S1.Rows.Count > 0)
                    {
                        if (dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Eftetahye") return;
                        if (dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Bastan_HesabHaye_Sod_Zyany") return;
                        if (dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Ekhtetamye") return;
                        if (dtOld_S1.Rows[0]["Vazyat_S1"].ToString() == "دائم") return;
                    }


                    // Slots 0 to 3 take the two code and name pairs of the current row. Slot n is
                    // written back to the same column by btnPast_Click, so changing an index here
                    // means changing it there too.
                    Arr_Copy_Rows[0] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString().Trim();
                    Arr_Copy_Rows[1] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value.ToString().Trim();
                    Arr_Copy_Rows[2] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value.ToString().Trim();
                    Arr_Copy_Rows[3] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value.ToString().Trim();


                    // Slots 4 to 6 keep the text and amount cells as trimmed display strings,
                    // including any thousands separators they contain.
                    Arr_Copy_Rows[4] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Desc_S2"].Value.ToString().Trim();
                    Arr_Copy_Rows[5] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bedehkar_S2"].Value.ToString().Trim();
                    Arr_Copy_Rows[6] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bestankar_S2"].Value.ToString().Trim();


                    // Slots 7 to 14 carry the Arz columns, including ID_tbl_Arz1 and
                    // ID_tbl_Arz_Mabna. A pasted row therefore gets the same ID values as its
                    // source.
                    Arr_Copy_Rows[7] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz1"].Value.ToString().Trim();
                    Arr_Copy_Rows[8] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz1"].Value.ToString().Trim();
                    Arr_Copy_Rows[9] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz_Mabna"].Value.ToString().Trim();
                    Arr_Copy_Rows[10] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value.ToString().Trim();
                    Arr_Copy_Rows[11] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Mabna"].Value.ToString().Trim();
                    Arr_Copy_Rows[12] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value.ToString().Trim();
                    Arr_Copy_Rows[13] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value.ToString().Trim();
                    Arr_Copy_Rows[14] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value.ToString().Trim();
                    // Slot 15 is a constant and is not read from the grid. The paste writes it
                    // into Create_By_Frm_P_s2.
                    Arr_Copy_Rows[15] = "فرم سند";
                    Arr_Copy_Rows[16] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim();
                    Arr_Copy_Rows[17] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString().Trim();

                    // Slots 18 and 19 are also constants. The paste writes "tbl_S1" and "0" into
                    // Created_By_Tb_N_S2 and Created_By_Tb_I_S2, whatever the source row held in
                    // those columns.
                    Arr_Copy_Rows[18] = "tbl_S1";
                    Arr_Copy_Rows[19] = "0";
                    Arr_Copy_Rows[20] = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value.ToString().Trim();

               

                }


            }
            
            catch (Exception ex)
            {
                // Any exception, such as a cell whose Value is null so ToString throws, is shown
                // in a right-aligned message box. Slots assigned before the failure keep their new
                // values.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

       

        /// <summary>
        /// Writes Arr_Copy_Rows into the current DGS2 row. Nothing is written when the grid is
        /// empty, when the row's ID_tbl_S2 is greater than zero, or when the same header guard as
        /// in btnCopy_Click applies.
        /// </summary>
        private void btnPast_Click(object sender, EventArgs e)
        {
            try
            {
              
                if (DGS2.Rows.Count <= 0) return;

                // long.Parse throws on an empty or non-numeric ID_tbl_S2. The catch below reports
                // that and the paste is skipped.
                if(long.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_S2"].Value.ToString()) > 0) return;

                if (dtOld_S1.Rows.Count > 0)
                {
                    if (dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Eftetahye") return;
                    if (dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Bastan_HesabHaye_Sod_Zyany") return;
                    if (dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Ekhtetamye") return;
                    if (dtOld_S1.Rows[0]["Vazyat_S1"].ToString() == "دائم") return;
                }



                // The paste mode must agree with the last copy: a cell paste needs the "Copy_Cell"
                // marker, and a row paste rejects it.
                if (Flag_To_Past_Cell_Or_Rows == "Past_Cell")
                {
                    if (Arr_Copy_Rows[0] == "Copy_Cell")
                    {

                        // The copied value is placed only into one of the same three columns that
                        // a cell copy accepts.
                        if ((DGS2.CurrentCell.ColumnInfo.Name == "Desc_S2") ||
                      (DGS2.CurrentCell.ColumnInfo.Name == "Bedehkar_S2") ||
                      (DGS2.CurrentCell.ColumnInfo.Name == "Bestankar_S2"))
                        {
                            DGS2.CurrentCell.Value = Arr_Copy_Rows[1];

                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else if (Flag_To_Past_Cell_Or_Rows == "Past_Row")
                {
                    if (Arr_Copy_Rows[0] == "Copy_Cell")
                    {
                        return;
                    }

                    if (Arr_Copy_Rows[0] != "Copy_Cell")
                    {

                        // A row paste needs slots 0, 1 and 17 to be non-empty. For example, an
                        // array cleared by a cell copy on a column outside the three allowed ones
                        // stops here.
                        if (!(Arr_Copy_Rows[0] != "" && Arr_Copy_Rows[1] != "")) return;
                        if (Arr_Copy_Rows[17] == "") return;

                        // The wait cursor is set back to the default at the end of this branch, or
                        // in the catch if something throws.
                        this.Cursor = Cursors.WaitCursor;

                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value = Arr_Copy_Rows[0];
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value = Arr_Copy_Rows[1];

                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = Arr_Copy_Rows[2];
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = Arr_Copy_Rows[3];

                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Desc_S2"].Value = Arr_Copy_Rows[4];
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bedehkar_S2"].Value = Arr_Copy_Rows[5];
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bestankar_S2"].Value = Arr_Copy_Rows[6];

                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz1"].Value = Arr_Copy_Rows[7];
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz1"].Value = Arr_Copy_Rows[8];
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz_Mabna"].Value = Arr_Copy_Rows[9];
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = Arr_Copy_Rows[10];
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Mabna"].Value = Arr_Copy_Rows[11];
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value = Arr_Copy_Rows[12];
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value = Arr_Copy_Rows[13];
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value = Arr_Copy_Rows[14];
                        // Slot 15, the constant set by the copy, goes into Create_By_Frm_P_s2, a
                        // column the copy does not read.
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value = Arr_Copy_Rows[15];

                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value = Arr_Copy_Rows[16];
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = Arr_Copy_Rows[17];

                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value = Arr_Copy_Rows[18];
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_I_S2"].Value =Arr_Copy_Rows[19];
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value = Arr_Copy_Rows[20];



                        // Calls the end-edit handler directly with null sender and arguments, so
                        // its per-cell processing runs on the pasted row without any event data.
                        DGS2_CellEndEdit(null, null);

                        // After a 200 ms pause on the UI thread, Desc_S2 is written again from
                        // slot 4. This leaves the copied description in place whatever the
                        // end-edit step put there.
                        System.Threading.Thread.Sleep(200);
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Desc_S2"].Value = Arr_Copy_Rows[4];


                        this.Cursor = Cursors.Default;
                    }
                }
            }
           
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Keeps btnCopy_Selected_Rows and the Copy_Selected_Rows checkbox column in step: both are
        /// enabled and shown together, or disabled and hidden together.
        /// </summary>
        private void chkCopy_Selected_Rows_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCopy_Selected_Rows.Checked)
            {
                btnCopy_Selected_Rows.Enabled = true;
                DGS2.Columns["Copy_Selected_Rows"].IsVisible = true;

            }
            else 
            {
                btnCopy_Selected_Rows.Enabled = false;
                DGS2.Columns["Copy_Selected_Rows"].IsVisible = false;
            }



        }

        /// <summary>
        /// Adds up the rounded Bedehkar_S2 and Bestankar_S2 of every row whose Copy_Selected_Rows
        /// cell is true, storing the totals in J_Bedehkar and J_Bestankar, and opens
        /// frmCopy_To_Sanad only if either total is positive. Checked rows whose amounts are all
        /// zero count as no selection. Example: one checked row with Bedehkar_S2 "1,250.6" and
        /// Bestankar_S2 "0" gives 1251 and 0, so the dialog opens.
        /// </summary>
        private void btnCopy_Selected_Rows_Click(object sender, EventArgs e)
        {
            try
            {
                if (DGS2.Rows.Count <= 0) return;

                J_Bedehkar = 0;
                J_Bestankar = 0;

                for (int i = 0; i < DGS2.Rows.Count; i++)
                {
                    // Null or empty checkbox cells are skipped. Convert.ToBoolean accepts "True"
                    // or "False" in any case; any other text throws and is reported by the catch.
                    if (DGS2.Rows[i].Cells["Copy_Selected_Rows"].Value != null && DGS2.Rows[i].Cells["Copy_Selected_Rows"].Value.ToString()!="")
                    {
                        if (Convert.ToBoolean(DGS2.Rows[i].Cells["Copy_Selected_Rows"].Value.ToString()))
                        {
                            // Commas are removed before double.Parse. Math.Round without a mode
                            // rounds halves to even, so 2.5 adds 2 and 3.5 adds 4.
                            J_Bedehkar = J_Bedehkar + Math.Round(double.Parse(DGS2.Rows[i].Cells["Bedehkar_S2"].Value.ToString().Replace(",", "").Trim()));
                            J_Bestankar = J_Bestankar + Math.Round(double.Parse(DGS2.Rows[i].Cells["Bestankar_S2"].Value.ToString().Replace(",", "").Trim()));
                        }
                    }
                }
                if (J_Bedehkar <= 0 && J_Bestankar <= 0)
                {
                    MsgBox.ShowMessage(0, ".هیچ ردیفی جهت کپی انتخاب نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                } 
                else
                {

                    // Arr_T1 ends up as 300 zero values, which are passed to the frmCopy_To_Sanad
                    // constructor.
                    long Yek = 0;
                    long[] Arr_T1 = new long[300];
                    Arr_T1 = Enumerable.Repeat(Yek, Arr_T1.Length).ToArray();


                  
                    // The dialog reaches this form through Open_Forms.Sanad_frm. It must be set before
                    // the dialog is shown.
                    Open_Forms.Sanad_frm = this;
                
                    // ShowDialog blocks this handler until the dialog is closed.
                    frmCopy_To_Sanad frm_cts = new frmCopy_To_Sanad(Arr_T1);
                    frm_cts.ShowDialog();
                }
           
            }
            
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

         

        /// <summary>
        /// Shows or hides the six Arz columns as a group. The current visibility of Name_Arz1 alone
        /// decides which way they go, so all six end up matching it.
        /// </summary>
        private void btnShow_Arz_Click(object sender, EventArgs e)
        {
            try
            {
                if (DGS2.Rows.Count <= 0) return;

                if (DGS2.Columns["Name_Arz1"].IsVisible)
                {
                    DGS2.Columns["Name_Arz1"].IsVisible = false;
                    DGS2.Columns["Mbg_Arz1"].IsVisible = false; ;
                    DGS2.Columns["Name_Arz_Mabna"].IsVisible = false;
                    DGS2.Columns["Tmbg"].IsVisible = false;
                    DGS2.Columns["Mbg_Arz_Mabna"].IsVisible = false;
                    DGS2.Columns["Mbg_Arz_Riyal"].IsVisible = false;
                }
                else
                {
                    DGS2.Columns["Name_Arz1"].IsVisible = true;
                    DGS2.Columns["Mbg_Arz1"].IsVisible = true;
                    DGS2.Columns["Name_Arz_Mabna"].IsVisible = true;
                    DGS2.Columns["Tmbg"].IsVisible = true;
                    DGS2.Columns["Mbg_Arz_Mabna"].IsVisible = true;
                    DGS2.Columns["Mbg_Arz_Riyal"].IsVisible = true;

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Prints the loaded record, but only when _ID_tbl_S1 is positive. It first writes a log
        /// entry, then turns JBedehkar_Bestankar from the first dtOld_S1 row into words with "
        /// ریال" appended. It then fetches the report rows and opens frmReport_Factor with the
        /// title and layout key chosen by indexx. For an indexx other than 1 to 4, the log and
        /// query still run but no report is shown.
        /// </summary>
        private void Printt(int indexx)
        {
            Number_To_Harf_Class number_To_Harf = new Number_To_Harf_Class();
            string tedadtoman = "";


            try
            {
                if (_ID_tbl_S1 > 0)
                {
                    // گرفتن لاگ
                    string Serch;

                    // log_class is a shared object, so the description is reset before it is
                    // built, keeping text from an earlier entry out. The log is inserted before
                    // the query runs, so a print that fails afterwards is still logged.
                    log_class._Log_Description = "";

                    log_class._Log_Description += "*چاپ سند*" + Environment.NewLine;
                    log_class._Log_Description += "شماره سند  : " + cmbNumber_S1.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "شماره عطف سند  : " + _ID_tbl_S1.ToString() + Environment.NewLine;

                    log_class._Form_Name = "فرم ثبت سند";
                    log_class.insert();

                    // The stored total is parsed and re-stringified into double's default form
                    // before num2str sees it. If dtOld_S1 has no rows, the indexer throws and the
                    // catch reports the error.
                    tedadtoman = number_To_Harf.num2str(double.Parse(dtOld_S1.Rows[0]["JBedehkar_Bestankar"].ToString()).ToString());
                    tedadtoman = tedadtoman + " ریال";

                    // گزارش گیری
                    Serch = " AND(tbl_S2.ID_tbl_S1=" + _ID_tbl_S1.ToString() + ") order by ID_tbl_S2 asc";

                    // Serch is passed as a filter suffix that also carries the ORDER BY clause.
                    // The result goes into the shared dtSearch field, which the navigation
                    // handlers also overwrite.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Print_S1_BeTartib_Group_Koll_Moein_Tafsil", 0, GlobalVars.Global_ID_tbl_SalMaly, Serch, "frmSanad");

                    // عملیات چاپ
                    if (indexx == 1)
                    {
                        // Each layout index pairs a fixed title with a report key from "Sanad1" to
                        // "Sanad4".
                        frmReport_Factor frm = new frmReport_Factor(dtSearch, "چاپ سند", "", tedadtoman, "Sanad1");
                        frm.ShowDialog();
                    }
                    else if (indexx == 2)
                    {
                        frmReport_Factor frm = new frmReport_Factor(dtSearch, "چاپ سند به ترتیب معین-تفصیل", "", tedadtoman, "Sanad2");
                        frm.ShowDialog();
                    }
                    else if (indexx == 3)
                    {
                        frmReport_Factor frm = new frmReport_Factor(dtSearch, "چاپ سند به ترتیب کل-معین-تفصیل", "", tedadtoman, "Sanad3");
                        frm.ShowDialog();
                    }
                    else if (indexx == 4)
                    {
                        frmReport_Factor frm = new frmReport_Factor(dtSearch, "چاپ سند به ترتیب گروه-کل-معین-تفصیل", "", tedadtoman, "Sanad4");
                        frm.ShowDialog();
                    }
                    

                }
            }
            
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// The four print buttons map to layout indices 1 to 4 of Printt.
        /// </summary>
        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }

        private void p3_Click(object sender, EventArgs e)
        {
            Printt(3);
        }

        private void p4_Click(object sender, EventArgs e)
        {
            Printt(4);
        }

       

        /// <summary>
        /// Moves one record forward. ROW_NUMBER_tbl_S1 is the 1-based position of the current
        /// record in ID_tbl_S1 order among rows with the current ID_tbl_SalMaly. A value of 0 is
        /// treated as "at the last record" and is set by btnLast_S_Click.
        /// </summary>
        private void btnForward_s_Click(object sender, EventArgs e)
        {
            try
            {
                if (_ID_tbl_S1 == 0) return;

                dtSearch = s1_class.select("select ROW_NUMBER() over (order by ID_tbl_S1) AS tbl_S1_Row,ID_tbl_S1,ID_tbl_SalMaly from tbl_S1\r\n" +
                                            "where tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());


                if (dtSearch.Rows.Count > 0)
                {
                    // With the position at 0, it is first set to the row count, so adding one
                    // overshoots and is pulled back. Example with 5 rows: 0 becomes 5, then 6,
                    // then 5, so record 5 is reloaded. From position 3 the result is 4.
                    if (ROW_NUMBER_tbl_S1 == 0)
                        ROW_NUMBER_tbl_S1 = long.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["tbl_S1_Row"].ToString());

                    ROW_NUMBER_tbl_S1 = ROW_NUMBER_tbl_S1 + 1;

                    if (ROW_NUMBER_tbl_S1 > dtSearch.Rows.Count)
                    {
                        ROW_NUMBER_tbl_S1 = ROW_NUMBER_tbl_S1 - 1;
                    }


                    // Selects the single row at the computed position and loads its ID_tbl_S1. The
                    // position and year values are numbers concatenated into the SQL text.
                    dtSearch = s1_class.select("select * from\r\n" +
                                                "(select ROW_NUMBER() over (order by ID_tbl_S1) AS tbl_S1_Row,ID_tbl_S1,ID_tbl_SalMaly\r\n" +
                                                " from tbl_S1\r\n" +
                                                " where tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")AS tbl_S1\r\n" +
                                                "where tbl_S1_Row=" + ROW_NUMBER_tbl_S1.ToString());


                    _ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                    Load_Dt_Information();
                }


            }

            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Loads the record with the highest ID_tbl_S1 for the current year and resets the position
        /// to 0. The forward and backward handlers then rebuild the position from the row count.
        /// The reset happens even when no rows are found.
        /// </summary>
        private void btnLast_S_Click(object sender, EventArgs e)
        {
            try
            {
                if (_ID_tbl_S1 == 0) return;

                dtSearch = s1_class.select("select * from tbl_S1 where tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_S1 desc");



                if (dtSearch.Rows.Count > 0)
                {
                    _ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                    Load_Dt_Information();
                }

                ROW_NUMBER_tbl_S1 = 0; 

            }
      
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The ascending order here matches the ROW_NUMBER order, so position 1 is the record just
        /// loaded.
        /// </summary>
        private void btnFirstS_Click(object sender, EventArgs e)
        {
            try
            {
                if (_ID_tbl_S1 == 0) return;
                dtSearch = s1_class.select("select * from tbl_S1 where tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_S1 asc");

                if (dtSearch.Rows.Count > 0)
                {
                    _ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                    Load_Dt_Information();
                }

                ROW_NUMBER_tbl_S1 = 1;
            }

            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Unlike the other three navigation handlers, this one does not check _ID_tbl_S1. With the
        /// position at 0 it jumps to the last row number and reloads that record. Example with 5
        /// rows after btnLast_S_Click: the first backward click loads position 5, which is the same
        /// record, and the next click loads position 4.
        /// </summary>
        private void btnBackward_Click(object sender, EventArgs e)
        {
            try
            {
                if (ROW_NUMBER_tbl_S1 == 0)
                {
                    dtSearch = s1_class.select("select ROW_NUMBER() over (order by ID_tbl_S1) AS tbl_S1_Row,ID_tbl_S1 from tbl_S1\r\n" +
                                                "where tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    if (dtSearch.Rows.Count > 0)
                        ROW_NUMBER_tbl_S1 = long.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["tbl_S1_Row"].ToString());
                }
                else
                {
                    // The position never drops below 1, so pressing backward on the first record
                    // reloads it.
                    if (ROW_NUMBER_tbl_S1 > 1)
                        ROW_NUMBER_tbl_S1--;

                }
                    
                // The position is still 0 only when the year has no tbl_S1 rows.
                if (ROW_NUMBER_tbl_S1 == 0) return;

                    dtSearch = s1_class.select("select * from\r\n" +
                                                   "(select ROW_NUMBER() over (order by ID_tbl_S1) AS tbl_S1_Row,ID_tbl_S1,ID_tbl_SalMaly from tbl_S1\r\n" +
                                                   " where tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")\r\n" +
                                                   "AS tbl_S1\r\n" +
                                                   "where " +
                                                   " tbl_S1_Row=" + ROW_NUMBER_tbl_S1.ToString());

                    // If rows were removed so the position is past the current count, dtSearch is
                    // empty and Rows[0] throws. The catch reports the error.
                    _ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                    Load_Dt_Information();

                

              
            }
      
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

            }





   
    }
  
}
