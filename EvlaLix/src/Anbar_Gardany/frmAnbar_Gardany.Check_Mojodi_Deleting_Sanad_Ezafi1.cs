/*
 * Checks, before an extra warehouse document is deleted, that subtracting each positive
 * Diff_Mnd_Kala from the Mnd_Kala value Proc_Mnd_Kala1 returns for that item and the warehouse
 * chosen in cmbAnbar would not drop below zero. For each row of dg, cmbCheck_Sh_Kala decides which
 * rows count: index 0 takes all rows, 1 only rows whose Check_Sh_Kala is true, and 2 only rows
 * where it is false. Each qualifying row is tested twice, first over the range ending at the date
 * in txtDt and then over the whole fiscal year. The first failing test shows a warning and returns
 * false, and any exception is shown and also yields false.
 */
#region Imports

using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using ClassLayer;
using FarsiMessageBox;
using DorlaRex;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

#endregion

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmAnbar_Gardany : Form
    {
        #region Functions
        #region Check_Mojodi_Anbar_When_Deleting_Sanad_Ezafi
        /// <summary>
        /// Returns true only when every qualifying row passes both tests. An empty dg, or a
        /// SelectedIndex other than 0, 1 or 2, skips every row and returns true.
        /// </summary>
        bool Check_Mojodi_Anbar_When_Deleting_Sanad_Ezafi1()
        {
            try
            {
                // Fields is reused: first it holds the date-range text sent to Mnd_Kala, then the
                // warning text when a test fails.
                string Fields = "";
                // Walks dg by row index, and the first failing row ends the loop, so later rows
                // are never tested.
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    if (cmbCheck_Sh_Kala.SelectedIndex == 0)
                    {
                        // Rows with a null, empty, zero or negative Diff_Mnd_Kala are skipped. The
                        // && chain stops before double.Parse on a null or empty cell.
                        if (dg["Diff_Mnd_Kala", i].Value != null && dg["Diff_Mnd_Kala", i].Value.ToString() != string.Empty && double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) > 0)
                        {

                            // The range runs from the fiscal year's first date to the date in
                            // txtDt, each quoted, in one 'A' AND 'B' string.
                            Fields = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt.Text + "'";
                            // The range and the form name are joined by @ into the last argument.
                            // The item ID is trimmed before parsing, and cmbAnbar.SelectedValue
                            // must parse as an int or the catch takes over.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1",
                                 long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()),
                                 int.Parse(cmbAnbar.SelectedValue.ToString()),
                                 GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date",
                                 Fields + "@frmAnbar_Gardany");
                            // Only Rows[0] of the result is read, so an empty result throws and
                            // ends in the catch. Mnd_Kala 7 against a difference of 10 gives -3
                            // and fails; 10 against 10 gives 0 and passes.
                            if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) < 0)
                            {
                                // The message names the date in txtDt and the text of cmbAnbar so
                                // the user can see which range and warehouse failed.
                                Fields = "،امکان حذف سند اضافی انبار وجود ندارد" + Environment.NewLine;
                                Fields += " تا تاریخ انبارگردانی جاری : " + txtDt.Text + Environment.NewLine;
                                Fields += " موجودی کالا در انبار " + cmbAnbar.Text + ".منفی می شود";
                                Fields += " .کالا مجوز منفی شدن ندارد " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Fields, "خطا",
                                                                "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // The second test covers the whole fiscal year, from its first to its
                            // last date. It runs only if the test up to txtDt passed, and its
                            // message wording differs so the user can tell the two failures apart.
                            Fields = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1",
                                 long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()),
                                 int.Parse(cmbAnbar.SelectedValue.ToString()),
                                 GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date",
                                 Fields + "@frmAnbar_Gardany");
                            if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) < 0)
                            {
                                Fields = "،امکان حذف سند اضافی انبار وجود ندارد" + Environment.NewLine;
                                Fields += " در حالت کلی " + Environment.NewLine;
                                Fields += " موجودی کالا در انبار " + cmbAnbar.Text + ".منفی می شود";
                                Fields += " .کالا مجوز منفی شدن ندارد " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Fields, "خطا",
                                                                "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    else if (cmbCheck_Sh_Kala.SelectedIndex == 1)
                    {
                        // Same two tests as index 0, limited to rows whose Check_Sh_Kala cell
                        // converts to true. A null or non-boolean cell throws, and the check ends
                        // with false.
                        if (dg["Diff_Mnd_Kala", i].Value != null && dg["Diff_Mnd_Kala", i].Value.ToString() != string.Empty && double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) > 0
                            && System.Convert.ToBoolean(dg["Check_Sh_Kala", i].Value.ToString()))
                        {
                            Fields = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt.Text + "'";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1",
                                 long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()),
                                 int.Parse(cmbAnbar.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly,
                                  "One_To_Date", Fields + "@frmAnbar_Gardany");
                            if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) < 0)
                            {
                                Fields = "،امکان حذف سند اضافی انبار وجود ندارد" + Environment.NewLine;
                                Fields += " تا تاریخ انبارگردانی جاری : " + txtDt.Text + Environment.NewLine;
                                Fields += " موجودی کالا در انبار " + cmbAnbar.Text + ".منفی می شود";
                                Fields += " .کالا مجوز منفی شدن ندارد " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Fields, "خطا",
                                                               "تایید", "بله", "انصراف",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // As with index 0, the whole-year test follows only after the test up
                            // to txtDt passed.
                            Fields = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1",
                                 long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()),
                                 int.Parse(cmbAnbar.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly,
                                  "One_To_Date", Fields + "@frmAnbar_Gardany");
                            if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) < 0)
                            {
                                Fields = "،امکان حذف سند اضافی انبار وجود ندارد" + Environment.NewLine;
                                Fields += " در حالت کلی " + Environment.NewLine;
                                Fields += " موجودی کالا در انبار " + cmbAnbar.Text + ".منفی می شود";
                                Fields += " .کالا مجوز منفی شدن ندارد " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Fields, "خطا",
                                                               "تایید", "بله", "انصراف",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    else if (cmbCheck_Sh_Kala.SelectedIndex == 2)
                    {
                        // Mirror of index 1, for rows whose Check_Sh_Kala converts to false.
                        if (dg["Diff_Mnd_Kala", i].Value != null && dg["Diff_Mnd_Kala", i].Value.ToString() != string.Empty && double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) > 0
                            && !System.Convert.ToBoolean(dg["Check_Sh_Kala", i].Value.ToString()))
                        {
                            Fields = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt.Text + "'";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1",
                                 long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()),
                                 int.Parse(cmbAnbar.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly,
                                  "One_To_Date", Fields + "@frmAnbar_Gardany");
                            if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) -
                                double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) < 0)
                            {
                                Fields = "،امکان حذف سند اضافی انبار وجود ندارد" + Environment.NewLine;
                                Fields += " تا تاریخ انبارگردانی جاری : " + txtDt.Text + Environment.NewLine;
                                Fields += " موجودی کالا در انبار " + cmbAnbar.Text + ".منفی می شود";
                                Fields += " .کالا مجوز منفی شدن ندارد " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Fields, "خطا",
                                                               "تایید", "بله", "انصراف",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            Fields = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1",
                                 long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()),
                                 int.Parse(cmbAnbar.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly,
                                  "One_To_Date", Fields + "@frmAnbar_Gardany");
                            if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) -
                                double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) < 0)
                            {
                                Fields = "،امکان حذف سند اضافی انبار وجود ندارد" + Environment.NewLine;
                                Fields += " در حالت کلی " + Environment.NewLine;
                                Fields += " موجودی کالا در انبار " + cmbAnbar.Text + ".منفی می شود";
                                Fields += " .کالا مجوز منفی شدن ندارد " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Fields, "خطا",
                                                               "تایید", "بله", "انصراف",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }

                }
                // Reached only after every row has passed or been skipped.
                return true;
            }
            catch (Exception ex)
            {
                // Any parse or lookup error is shown with an error icon, unlike the warning icon
                // used for failed tests, and counts as a failure.
                MsgBox.ShowMessage(0, ex.Message, "خطا",
                                        "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }
        #endregion
        #endregion
    }
}
