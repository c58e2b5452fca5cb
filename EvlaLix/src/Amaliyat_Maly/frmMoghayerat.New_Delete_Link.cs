/*
 * Pairs rows of grid dg1 with rows of grid dg2 by writing partner row numbers into their Link1 and
 * Link2 cells. The same code also resets the form and deletes a stored conflict record.
 * btnLink_Click uses cmbType_Link's index to pick one rule: pair by position, by amount plus date,
 * by amount plus Nsd, by amount plus N_Barge, or by hand-selected groups, or else undo links. It
 * then clears every selection tick. Each link cell holds one-based row numbers of the other grid,
 * comma-separated for groups, so Link1 and Link2 must stay mirror images. A dg1 Bed amount always
 * pairs with a dg2 Bes amount, and Bes with Bed.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Net.Mail;
using System.Net.Sockets;
using System.Resources;
using System.Management;
using System.Data.OleDb;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using ClassLayer;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmMoghayerat : Form
    {
        /// <summary>
        /// Starting a new entry is just a full reset of the form state through Clears.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            this.Clears();
        }

        /// <summary>
        /// Deletes the conflict record currently loaded in ID_tbl_Conflict1 after a confirmation. A
        /// log entry is written first. Any failure is caught and shown as a warning box.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {


            try
            {
                // Zero or a negative id means nothing has been loaded or saved, so there is
                // nothing to delete.
                if (ID_tbl_Conflict1 <= 0) return;

                // delete confirm
                DialogResult dlgresult = FarsiMessageBox.MsgBox.ShowMessage(0, "مغایرت بانکی حذف می شود آیا مطمئن هستید؟", "پرســـش؟",
                                                                                                     "خیر", "بله", "انصراف",
                                                                                                    MessageBoxButtons.YesNo,
                                                                                                     MessageBoxIcon.Question,
                                                                                                    MessageBoxDefaultButton.Button2,
                                                                                                     MessageBoxOptions.RightAlign);



                // The method stops when the dialog reports DialogResult.Yes. The order of captions
                // passed above decides which visible button yields that result.
                if (dlgresult == System.Windows.Forms.DialogResult.Yes) return;

                //chek barname shode ya na
                if (ID_tbl_Conflict1 > 0 && !Conflict_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Conflict1))
                {
                    // Reset here also sets ID_tbl_Conflict1 back to 0, so a second click leaves at
                    // the zero-id guard.
                    Clears();
                    return;
                }






                // The log text is built from the number combo and the date box before the delete
                // runs, while those controls still show the record being removed.
                log_class._Log_Description = "*حذف مغایرت بانکی*" + Environment.NewLine;
                log_class._Log_Description += "شماره: " + this.CmbN_Conflict.Text;
                log_class._Log_Description += "تاریخ: " + txtDt_Conflict.Text + Environment.NewLine;
                log_class._Form_Name = "فرم ثبت مغایرت بانکی";
                // The log insert comes before the deletes, so a delete that throws still leaves a
                // log entry behind.
                log_class.insert();

                // Item rows keyed by this conflict id are deleted through Aglm_Conflict_Class
                // before the conflict record itself is deleted through Conflict_Class.
                Aglm_Conflict_Class._ID_tbl_Conflict = ID_tbl_Conflict1;
                Aglm_Conflict_Class.Delete_BY_ID_tbl_Conflict();

                Conflict_Class._ID_tbl_Conflict = ID_tbl_Conflict1;
                Conflict_Class.Delete();

                // After a delete the grids, totals and id are cleared and a fresh number is
                // prepared for the next entry.
                Clears();


            }
            catch (Exception ex)
            {
                // The cursor is restored in case an exception left it in a busy state.
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                 MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs one linking or unlinking routine chosen by the combo index, then clears the
        /// selection ticks in both grids.
        /// </summary>
        private void btnLink_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks are separate ifs, but the index can match only one of them. An index
                // of -1 or above 6 runs nothing except the deselect step.
                if (cmbType_Link.SelectedIndex == 0) Create_Link_BeTartib_Rows();
                if (cmbType_Link.SelectedIndex == 1) Create_Link_Ba_Mablagh_Date_Rows();
                if (cmbType_Link.SelectedIndex == 2) Create_Link_Ba_Mablagh_Sanad_Rows();
                if (cmbType_Link.SelectedIndex == 3) Create_Link_Ba_Mablagh_Barge_Rows();

                if (cmbType_Link.SelectedIndex == 4) Create_Link_Selected_Rows();
                // Index 5 removes only the link groups touched by ticked rows, while index 6
                // blanks every link cell in both grids.
                if (cmbType_Link.SelectedIndex == 5) Un_Link1();
                if (cmbType_Link.SelectedIndex == 6) Un_Link_All();

                // Each routine has its own catch, so this deselect still runs after a routine has
                // shown an error or returned early. Links made before the failure stay in place.
                Un_Select_All();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                 MessageBoxOptions.RightAlign);
            }
        }

        // *******************************************************************************************
        #region Functions

        private void Clears()
        {
            // Puts the form back to its empty state: both grids are emptied, the loaded id and
            // tables are dropped, totals read 0, and the date boxes get defaults.
            try
            {
                this.Cursor = Cursors.Default;
                dg1.Rows.Clear();
                dg2.Rows.Clear();
                // ID_tbl_Conflict1 at 0 is the marker btnDel_Click checks for there being no saved
                // record.
                ID_tbl_Conflict1 = 0;
                // dt and dt_Old_Update are set to null, so later code must reload them before use.
                dt = null;
                dt_Old_Update = null;
                btnDel.Enabled = false;
                LblMnd1.Text = "0";
                LblMnd2.Text = "0";
                txtSum_Bed1.Text = "0";
                txtSum_Bes1.Text = "0";
                txtSum_Bed2.Text = "0";
                txtSum_Bes2.Text = "0";
                // The conflict date and the range start both default to the start date of the
                // financial year held in GlobalVars.
                txtDt_Conflict.Text = GlobalVars.Global_BeginDate_SalMaly;
                txtDt1_Conflict.Text = GlobalVars.Global_BeginDate_SalMaly;
                // Takes the first four characters of the year-end date and appends five characters
                // from index 5 of today's converted date. If that converted string has the form
                // yyyy/mm/dd, the piece taken is mm/dd. A shorter string makes Substring throw,
                // and the catch below reports it.
                txtDt2_Conflict.Text = GlobalVars.Global_EndDate_SalMaly.Substring(0,4) + tarikh_shamsi.miladi_to_shamsi(DateTime.Now).ToString().Substring(5,5);
                // Create_Number runs after the other fields have been reset.
                Create_Number();
                btnDel.Enabled = false;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                 MessageBoxOptions.RightAlign);
            }
        }

        // ---------------------------------------------------------------------------------------
        private void Create_Link_BeTartib_Rows()
        {
            try
            {
                int[] arr = new int[dg1.Rows.Count];
                arr = Enumerable.Repeat(-1, dg1.Rows.Count).ToArray();

                int[] arr2 = new int[dg2.Rows.Count];
                arr2 = Enumerable.Repeat(-1, dg2.Rows.Count).ToArray();

                // With an empty dg2 there is no partner row at any position.
                if (dg2.Rows.Count <= 0) return;

                // i is a form-level field, not a local, so every routine in this file resets it
                // when it starts a loop.
                for (i = 0; i < dg1.Rows.Count; i++)
                {
                    // Rows that already carry a link are left as they are. Only blank Link1 cells
                    // are candidates.
                    if (dg1["Link1", i].Value.ToString().Trim() == "")
                    {

                        // Once dg2 has no row at position i, no later dg1 row can have a partner
                        // either, so the loop ends.
                        if (dg2.Rows.Count <= i) break;

                        // Thousands separators are removed before parsing, so "1,500" and "1500"
                        // both read as 1500. A null cell or non-numeric text throws, and the catch
                        // reports it.
                        if (double.Parse(dg1["Bed1", i].Value.ToString().Replace(",", "")) > 0)
                        {
                            // Bed on dg1 must equal Bes on dg2, and the dg2 row must be unlinked.
                            // For example, row 2 with Bed 1500 and dg2 row 2 with Bes 1500 both
                            // get link 3.
                            if (double.Parse(dg1["Bed1", i].Value.ToString().Replace(",", "")) == double.Parse(dg2["Bes2", i].Value.ToString().Replace(",", "")) && dg2["Link2", i].Value.ToString().Trim() == "")
                            {
                                dg1["Link1", i].Value = i + 1;
                                dg2["Link2", i].Value = i + 1;
                            }
                        }

                        // The Bes check runs even when the Bed check has already linked the row. A
                        // row with both amounts positive can be matched by either side.
                        if (double.Parse(dg1["Bes1", i].Value.ToString().Replace(",", "")) > 0)
                        {
                            if (double.Parse(dg1["Bes1", i].Value.ToString().Replace(",", "")) == double.Parse(dg2["Bed2", i].Value.ToString().Replace(",", "")) && dg2["Link2", i].Value.ToString().Trim() == "")
                            {
                                dg1["Link1", i].Value = i + 1;
                                dg2["Link2", i].Value = i + 1;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                 MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// For each unlinked dg1 row, scans every unlinked dg2 row and links the first one with an
        /// equal mirrored amount and an equal Dt value. The first match wins, so two dg2 rows that
        /// fit equally take dg1 rows in top-to-bottom order.
        /// </summary>
        private void Create_Link_Ba_Mablagh_Date_Rows()
        {
            try
            {
                int[] arr = new int[dg1.Rows.Count];
                arr = Enumerable.Repeat(-1, dg1.Rows.Count).ToArray();

                int[] arr2 = new int[dg2.Rows.Count];
                arr2 = Enumerable.Repeat(-1, dg2.Rows.Count).ToArray();

                int ii = 0;
                for (i = 0; i < dg1.Rows.Count; i++)
                {
                    if (dg1["Link1", i].Value.ToString().Trim() == "")
                    {
                        ii = 0;
                        for (ii = 0; ii < dg2.Rows.Count; ii++)
                        {
                            if (dg2["Link2", ii].Value.ToString().Trim() == "")
                            {
                                if (double.Parse(dg1["Bed1", i].Value.ToString().Replace(",", "")) > 0)
                                {
                                    // A dg1 Bed amount must equal a dg2 Bes amount. Dates are
                                    // compared as the text shown in the cells, with no date
                                    // parsing.
                                    if (double.Parse(dg1["Bed1", i].Value.ToString().Replace(",", "")) == double.Parse(dg2["Bes2", ii].Value.ToString().Replace(",", "")))
                                    {
                                        if (dg1["Dt1", i].Value.ToString() == dg2["Dt2", ii].Value.ToString())
                                        {
                                            // Link1 gets the partner's one-based dg2 row number
                                            // and Link2 gets the one-based dg1 row number. This is
                                            // the format Un_Link1 later parses.
                                            dg1["Link1", i].Value = ii + 1;
                                            dg2["Link2", ii].Value = i + 1;
                                            // The break ends the scan for this dg1 row, so it
                                            // links to at most one dg2 row. The Bes check below is
                                            // skipped once a Bed match has been found.
                                            break;
                                        }
                                    }
                                }

                                // Reached when the Bed check did not link, so a row with only a
                                // Bes amount is compared with the same dg2 candidate's Bed amount.
                                if (double.Parse(dg1["Bes1", i].Value.ToString().Replace(",", "")) > 0)
                                {
                                    if (double.Parse(dg1["Bes1", i].Value.ToString().Replace(",", "")) == double.Parse(dg2["Bed2", ii].Value.ToString().Replace(",", "")))
                                    {
                                        // This branch trims both date strings before comparing, so
                                        // leading or trailing blanks do not stop a match.
                                        if (dg1["Dt1", i].Value.ToString().Trim() == dg2["Dt2", ii].Value.ToString().Trim())
                                        {
                                            dg1["Link1", i].Value = ii + 1;
                                            dg2["Link2", ii].Value = i + 1;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                 MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Works like the amount-and-date pass but requires equal Nsd cell text instead of equal
        /// Dt. Each dg1 row is linked to the first unlinked dg2 row that fits, and then the scan
        /// stops.
        /// </summary>
        private void Create_Link_Ba_Mablagh_Sanad_Rows()
        {
            try
            {
                int[] arr = new int[dg1.Rows.Count];
                arr = Enumerable.Repeat(-1, dg1.Rows.Count).ToArray();

                int[] arr2 = new int[dg2.Rows.Count];
                arr2 = Enumerable.Repeat(-1, dg2.Rows.Count).ToArray();

                int ii = 0;
                for (i = 0; i < dg1.Rows.Count; i++)
                {
                    if (dg1["Link1", i].Value.ToString().Trim() == "")
                    {
                        ii = 0;
                        for (ii = 0; ii < dg2.Rows.Count; ii++)
                        {
                            if (dg2["Link2", ii].Value.ToString().Trim() == "")
                            {
                                if (double.Parse(dg1["Bed1", i].Value.ToString().Replace(",", "")) > 0)
                                {
                                    if (double.Parse(dg1["Bed1", i].Value.ToString().Replace(",", "")) == double.Parse(dg2["Bes2", ii].Value.ToString().Replace(",", "")))
                                    {
                                        // Nsd values are compared as untrimmed cell text, so "12"
                                        // and "12 " do not match.
                                        if (dg1["Nsd1", i].Value.ToString() == dg2["Nsd2", ii].Value.ToString())
                                        {
                                            dg1["Link1", i].Value = ii + 1;
                                            dg2["Link2", ii].Value = i + 1;
                                            break;
                                        }
                                    }
                                }

                                if (double.Parse(dg1["Bes1", i].Value.ToString().Replace(",", "")) > 0)
                                {
                                    if (double.Parse(dg1["Bes1", i].Value.ToString().Replace(",", "")) == double.Parse(dg2["Bed2", ii].Value.ToString().Replace(",", "")))
                                    {
                                        if (dg1["Nsd1", i].Value.ToString() == dg2["Nsd2", ii].Value.ToString())
                                        {
                                            dg1["Link1", i].Value = ii + 1;
                                            dg2["Link2", ii].Value = i + 1;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                 MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Works like the amount-and-date pass but requires equal N_Barge cell text. It exits at
        /// once when dg2 has no rows.
        /// </summary>
        private void Create_Link_Ba_Mablagh_Barge_Rows()
        {
            try
            {
                int[] arr = new int[dg1.Rows.Count];
                arr = Enumerable.Repeat(-1, dg1.Rows.Count).ToArray();

                int[] arr2 = new int[dg2.Rows.Count];
                arr2 = Enumerable.Repeat(-1, dg2.Rows.Count).ToArray();

                if (dg2.Rows.Count <= 0) return;

                for (i = 0; i < dg1.Rows.Count; i++)
                {
                    if (dg1["Link1", i].Value.ToString().Trim() == "")
                    {
                        for (int ii = 0; ii < dg2.Rows.Count; ii++)
                        {
                            if (dg2["Link2", ii].Value.ToString().Trim() == "")
                            {
                                if (double.Parse(dg1["Bed1", i].Value.ToString().Replace(",", "")) > 0)
                                {
                                    if (double.Parse(dg1["Bed1", i].Value.ToString().Replace(",", "")) == double.Parse(dg2["Bes2", ii].Value.ToString().Replace(",", "")))
                                    {
                                        // The N_Barge text must be identical in both grids, in
                                        // addition to the mirrored amount matching.
                                        if (dg1["N_Barge1", i].Value.ToString() == dg2["N_Barge2", ii].Value.ToString())
                                        {
                                            dg1["Link1", i].Value = ii + 1;
                                            dg2["Link2", ii].Value = i + 1;
                                            break;
                                        }
                                    }
                                }

                                if (double.Parse(dg1["Bes1", i].Value.ToString().Replace(",", "")) > 0)
                                {
                                    if (double.Parse(dg1["Bes1", i].Value.ToString().Replace(",", "")) == double.Parse(dg2["Bed2", ii].Value.ToString().Replace(",", "")))
                                    {
                                        if (dg1["N_Barge1", i].Value.ToString() == dg2["N_Barge2", ii].Value.ToString())
                                        {
                                            dg1["Link1", i].Value = ii + 1;
                                            dg2["Link2", ii].Value = i + 1;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                 MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Links every ticked dg1 row with every ticked dg2 row as one group, once the totals
        /// balance. All ticked rows on one side must be only Bed or only Bes.
        /// </summary>
        private void Create_Link_Selected_Rows()
        {
            try
            {
                // The index arrays are prefilled with -1. Selected row indexes are written from
                // the front, so the first -1 marks where the real entries end.
                int[] arr = new int[dg1.Rows.Count];
                arr = Enumerable.Repeat(-1, dg1.Rows.Count).ToArray();

                int[] arr2 = new int[dg2.Rows.Count];
                arr2 = Enumerable.Repeat(-1, dg2.Rows.Count).ToArray();

                int counter = 0;
                double Total_1 = 0;
                double Total_2 = 0;
                double Total_3 = 0;
                double Total_4 = 0;
                for (i = 0; i < dg1.Rows.Count; i++)
                {
                    // A tick counts only when the cell is non-null, non-empty and its text
                    // converts to true, such as "True".
                    if (dg1["Select_dg1", i].Value != null && dg1["Select_dg1", i].Value.ToString() != "" && Convert.ToBoolean(dg1["Select_dg1", i].Value.ToString()))
                    {
                        // counter tracks the next free slot, so after this loop arr holds the
                        // selected dg1 row indexes in grid order.
                        arr[counter++] = i;
                        if (double.Parse(dg1["Bed1", i].Value.ToString().Replace(",", "")) > 0) Total_1 += double.Parse(dg1["Bed1", i].Value.ToString().Replace(",", ""));
                        if (double.Parse(dg1["Bes1", i].Value.ToString().Replace(",", "")) > 0) Total_2 += double.Parse(dg1["Bes1", i].Value.ToString().Replace(",", ""));
                    }
                }
                // Mixing Bed and Bes rows in one dg1 selection is refused with a message and
                // nothing is linked.
                if (Total_1 > 0 && Total_2 > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "در اقلام دفتر ردیف های انتخاب شده باید فقط مبلغ بدهکار و یا بستانکار داشته باشند ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                 MessageBoxOptions.RightAlign);
                    return;
                }
                // Selected rows that sum to zero on both columns, or no selection at all, end the
                // method without a message.
                if (Total_1 <= 0 && Total_2 <= 0) return;


                counter = 0;
                for (i = 0; i < dg2.Rows.Count; i++)
                {
                    if (dg2["Select_dg2", i].Value != null && dg2["Select_dg2", i].Value.ToString() != "" && Convert.ToBoolean(dg2["Select_dg2", i].Value.ToString()))
                    {
                        arr2[counter++] = i;
                        if (double.Parse(dg2["Bed2", i].Value.ToString().Replace(",", "")) > 0) Total_3 += double.Parse(dg2["Bed2", i].Value.ToString().Replace(",", ""));
                        if (double.Parse(dg2["Bes2", i].Value.ToString().Replace(",", "")) > 0) Total_4 += double.Parse(dg2["Bes2", i].Value.ToString().Replace(",", ""));
                    }
                }
                // The same one-column rule applies to the ticked dg2 rows.
                if (Total_3 > 0 && Total_4 > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "در اقلام بانک ردیف های انتخاب شده باید فقط مبلغ بدهکار و یا بستانکار داشته باشند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                 MessageBoxOptions.RightAlign);
                    return;
                }
                if (Total_3 <= 0 && Total_4 <= 0) return;



                // Bed on dg1 has to balance Bes on dg2. If dg1 holds Bed rows but dg2 holds Bed
                // rows, Total_4 is 0 and the mismatch message is shown.
                if (Total_1 > 0 && Total_1 != Total_4)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "جمع مبلغ بدهکاری ردیف های دفتر باید با جمع مبلغ ردیف های بستانکار بانک انتخاب شده یکسان باشند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                 MessageBoxOptions.RightAlign);
                    return;

                }
                // Bes on dg1 has to balance Bed on dg2. Totals are compared as exact double values
                // after summing.
                if (Total_2 > 0 && Total_2 != Total_3)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "جمع مبلغ بستانکار ردیف های دفتر باید با جمع مبلغ ردیف های بدهکاری بانک انتخاب شده یکسان باشند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                 MessageBoxOptions.RightAlign);
                    return;

                }


                // Cuts arr at its first -1 so only selected indexes remain. If every row was
                // ticked there is no -1 and the array keeps its full length.
                for (i = 0; i < arr.Length; i++)
                {
                    if (arr[i] == -1)
                    {
                        Array.Resize(ref arr, (int)i);
                        break;
                    }
                }

                for (i = 0; i < arr2.Length; i++)
                {
                    if (arr2[i] == -1)
                    {
                        Array.Resize(ref arr2, (int)i);
                        break;
                    }
                }



                counter = 0;
                // Every selected dg1 row gets the one-based numbers of all selected dg2 rows
                // appended to its existing Link1 text. For example, ticking dg1 rows 0 and 2 (Bed
                // 300 and 200) and dg2 row 4 (Bes 500) puts "5" in both Link1 cells.
                for (i = 0; i < arr.Length; i++)
                {
                    counter = 0;
                    for (counter = 0; counter < arr2.Length; counter++)
                    {
                        // A comma is added before each number after the first. For the first
                        // number, a comma is added only when the cell already held a link, so old
                        // links are kept and joined.
                        if (counter > 0) dg1["Link1", arr[i]].Value = dg1["Link1", arr[i]].Value.ToString() + "," + (arr2[counter] + 1).ToString();
                        else dg1["Link1", arr[i]].Value = dg1["Link1", arr[i]].Value.ToString() + (dg1["Link1", arr[i]].Value.ToString().Trim() != "" ? "," : "") + (arr2[counter] + 1).ToString();
                    }
                }


                counter = 0;
                // The mirror step gives each selected dg2 row the list of all selected dg1 row
                // numbers. In the example above, Link2 of row 4 becomes "1,3".
                for (i = 0; i < arr2.Length; i++)
                {
                    counter = 0;
                    for (counter = 0; counter < arr.Length; counter++)
                    {
                        if (counter > 0) dg2["Link2", arr2[i]].Value = dg2["Link2", arr2[i]].Value.ToString() + "," + (arr[counter] + 1).ToString();
                        else dg2["Link2", arr2[i]].Value = dg2["Link2", arr2[i]].Value.ToString() + (dg2["Link2", arr2[i]].Value.ToString().Trim() != "" ? "," : "") + (arr[counter] + 1).ToString();
                    }
                }


                // Ticks are cleared only after a successful link. The early returns leave them in
                // place, although btnLink_Click clears them afterwards anyway.
                for (i = 0; i < dg1.Rows.Count; i++) dg1["Select_dg1", i].Value = false;
                for (i = 0; i < dg2.Rows.Count; i++) dg2["Select_dg2", i].Value = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                 MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Removes whole link groups reached from ticked rows in either grid, and unticks every row
        /// as it goes.
        /// </summary>
        private void Un_Link1()
        {
            try
            {
                int[] arr = new int[dg1.Rows.Count];
                arr = Enumerable.Repeat(-1, dg1.Rows.Count).ToArray();

                int[] arr2 = new int[dg2.Rows.Count];
                arr2 = Enumerable.Repeat(-1, dg2.Rows.Count).ToArray();


                string[] arr_Link1;
                string[] arr_Link2;
                int counter = 0;
                int counter2 = 0;
                for (i = 0; i < dg1.Rows.Count; i++)
                {
                    if (dg1["Select_dg1", i].Value != null && dg1["Select_dg1", i].Value.ToString() != "" && Convert.ToBoolean(dg1["Select_dg1", i].Value.ToString()))
                    {
                        // Link1 is compared with "" untrimmed, so a cell holding only blanks is
                        // passed to the split and the parse inside.
                        if (dg1["Link1", i].Value.ToString() != "")
                        {
                            // Each number in the list is a one-based dg2 row number, so
                            // subtracting 1 gives the grid index. Text that is not a number makes
                            // int.Parse throw, and the catch reports it.
                            arr_Link1 = dg1["Link1", i].Value.ToString().Split(',');
                            counter = 0;
                            for (counter = 0; counter < arr_Link1.Length; counter++)
                            {
                                // The partner's Link2 list is read before that cell is blanked.
                                // That list names every dg1 row in the same group, including the
                                // ticked row itself.
                                arr_Link2 = dg2["Link2", int.Parse(arr_Link1[counter]) - 1].Value.ToString().Split(',');
                                dg2["Link2", int.Parse(arr_Link1[counter]) - 1].Value = "";
                                for (counter2 = 0; counter2 < arr_Link2.Length; counter2++)
                                {
                                    // Blanking each dg1 row named by the partner clears the whole
                                    // group. For example, dg1 rows 1 and 3 linked to dg2 row 5 are
                                    // both cleared when only row 1 is ticked.
                                    if (arr_Link2[counter2].Trim() != "") dg1["Link1", int.Parse(arr_Link2[counter2]) - 1].Value = "";
                                }
                            }
                        }
                    }
                    // The tick is removed on every row, ticked or not, as the loop passes it.
                    dg1["Select_dg1", i].Value = false;
                }
                // Mirror pass: a ticked dg2 row's numbers point into dg1, and those dg1 rows'
                // lists point back to the dg2 rows that must be blanked.
                for (i = 0; i < dg2.Rows.Count; i++)
                {
                    if (dg2["Select_dg2", i].Value != null && dg2["Select_dg2", i].Value.ToString() != "" && Convert.ToBoolean(dg2["Select_dg2", i].Value.ToString()))
                    {
                        if (dg2["Link2", i].Value.ToString() != "")
                        {
                            arr_Link1 = dg2["Link2", i].Value.ToString().Split(',');
                            counter = 0;
                            for (counter = 0; counter < arr_Link1.Length; counter++)
                            {
                                arr_Link2 = dg1["Link1", int.Parse(arr_Link1[counter]) - 1].Value.ToString().Split(',');
                                dg1["Link1", int.Parse(arr_Link1[counter]) - 1].Value = "";
                                for (counter2 = 0; counter2 < arr_Link2.Length; counter2++)
                                {
                                    if (arr_Link2[counter2].Trim() != "") dg2["Link2", int.Parse(arr_Link2[counter2]) - 1].Value = "";
                                }
                            }
                        }
                    }
                    dg2["Select_dg2", i].Value = false;
                }


            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                 MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Blanks every link cell in both grids, whatever is ticked. Amounts and selection ticks
        /// stay unchanged.
        /// </summary>
        private void Un_Link_All()
        {
            try
            {
                for (i = 0; i < dg1.Rows.Count; i++)
                {
                    dg1["Link1", i].Value = "";
                }
                for (i = 0; i < dg2.Rows.Count; i++)
                {
                    dg2["Link2", i].Value = "";
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                 MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Sets the tick column of every row in both grids to false. btnLink_Click calls it after
        /// each linking mode.
        /// </summary>
        private void Un_Select_All()
        {
            try
            {
                for (i = 0; i < dg1.Rows.Count; i++)
                {
                    dg1["Select_dg1", i].Value = false;
                }
                for (i = 0; i < dg2.Rows.Count; i++)
                {
                    dg2["Select_dg2", i].Value = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                 MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Hands a COM object to Marshal.ReleaseComObject. If that throws, it shows the exception
        /// text in a plain message box instead of the styled one used elsewhere in this form.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                System.Windows.Forms.MessageBox.Show("Unable to release the Object " + ex.ToString());
            }
            finally
            {
                // finally runs on both paths, so a full garbage collection is requested after
                // every release attempt, including a failed one.
                GC.Collect();
            }
        }


        #endregion



        /// <summary>
        /// Each hover shows the fixed tooltip text next to btnApply through toolTip1.
        /// </summary>
        private void btnApply_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("نمایش گردش حساب دفتر در بازه تاریخ تعیین شده", this.btnApply);
        }



    }
}
