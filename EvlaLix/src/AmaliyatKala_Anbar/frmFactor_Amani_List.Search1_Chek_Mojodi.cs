/*
 * Filters a list of records and checks item balances before a selected record is removed. Search1
 * turns the search controls into two strings. One is a chain of "AND(...)" SQL conditions and the
 * other is a Persian description of the same filters. It passes the conditions to the Factors
 * procedure call, binds the resulting table to dg1 and updates the totals and buttons. The two
 * Chek_Mojodi methods run per item and warehouse pair of a row table. They sum each pair's
 * quantities and compare the sum with the balance that Mnd_Kala returns, first up to the date of
 * the current dg1 row and then over the whole fiscal year. They block the operation or ask the
 * user when the quantities exceed that balance. Querey1, Report_Query_Persian_Conditions, dt1,
 * dtSearch and dtSearch1 are form fields these methods overwrite, and both checks need dg1 to have
 * a current row.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DevComponents.DotNetBar.Controls;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Amani_List : Form
    {
        /// <summary>
        /// Both strings are reset on entry and left holding the last search when the method
        /// returns. Any exception lands in the catch at the end, which zeros the totals and shows
        /// the message.
        /// </summary>
        private void Search1()
        {
            try
            {
                Querey1 = "";
                Report_Query_Persian_Conditions = "";
                // Cases 0–8 and 11 only open a condition, for example "AND(N_AM ", and leave the
                // operator, value and closing parenthesis to the value branches below. Cases 9 and
                // 10 write a complete condition from rdo1/rdo2 and assign it rather than append
                // it.
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:
                        Querey1 = Querey1 + "AND(Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                    case 1:
                        Querey1 = Querey1 + "AND(N_AM ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                    case 2:
                        Querey1 = Querey1 + "AND(Sh_F_Taraf ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;

                        break;
                    case 3:
                        Querey1 = Querey1 + "AND(Sh_Sofa ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                    case 4:
                        Querey1 = Querey1 + "AND(Sh_R_Anb ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                    case 5:
                        Querey1 = Querey1 + "AND(J_AM ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 6:
                        Querey1 = Querey1 + "AND(Dc_AM ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 7:
                        Querey1 = Querey1 + "AND(Dt_C_AM ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 8:
                        Querey1 = Querey1 + "AND(N_F_Kh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;


                    // If neither rdo1 nor rdo2 is checked, Querey1 stays empty and the description
                    // stays the empty string set above.
                    case 9:
                        if (rdo1.Checked == true)
                        {
                            Querey1 = "AND(Conred_AM=N'True')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + "کنترل شده";
                        }
                        else if (rdo2.Checked == true)
                        {
                            Querey1 = "AND(Conred_AM=N'False')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + " کنترل نشده";
                        }
                        break;


                    case 10:
                        if (rdo1.Checked == true)
                        {
                            // A row with a nonzero ID_tbl_F_Kh is described as converted and a row
                            // with zero as not converted.
                            Querey1 = "AND(tbl_Am_D_Nz_Ma.ID_tbl_F_Kh!=0)";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + "تبدیل شده";
                        }
                        else if (rdo2.Checked == true)
                        {
                            Querey1 = "AND(tbl_Am_D_Nz_Ma.ID_tbl_F_Kh=0)";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + "تبدیل نشده";
                        }
                        break;
                    case 11:
                        Querey1 = Querey1 + "AND(ID_tbl_S1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                }
                // Only the first checked radio whose text box is non-empty applies. Single quotes
                // are doubled, so O'Ali becomes O''Ali inside the literal. Example: case 1 with
                // "12" in txtShamel gives "AND(N_AM  LIKE N'%12%')" and the description "<combo
                // text>:12".
                if (rdoShamel.Checked == true && txtShamel.Text.Trim() != "")
                {
                    Querey1 = Querey1 + " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtShamel.Text.Trim();
                }
                else if (rdoMosavi.Checked == true && txtMosavi.Text.Trim() != "")
                {
                    // Same shape as the LIKE branch, giving for example "AND(N_AM =N'12')".
                    Querey1 = Querey1 + "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked == true && txtNaMosavi.Text.Trim() != "")
                {
                    Querey1 = Querey1 + "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoBozorgtar_Kochektar.Checked == true && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {
                    // txtBozorgtar is placed first in BETWEEN as the lower bound and txtKochektar
                    // second, and both must be non-empty. The description uses the untrimmed text.
                    Querey1 = Querey1 + " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else if (rdo1.Visible == false || rdo2.Visible == false)
                {
                    Querey1 = "";
                    Report_Query_Persian_Conditions = "";
                }

                // Parsing SelectedValue to int and back means only digits reach the SQL. A null or
                // non-numeric value throws into the catch. The empty test only decides whether the
                // description gets a "  -  " separator, because the SQL text comes out the same
                // either way.
                if (chkUser.Checked == true)
                {
                    if (Querey1 == "")
                    {
                        Querey1 = "AND(tbl_Am_D_Nz_Ma.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Querey1 != "")
                    {
                        Querey1 = Querey1 + "AND(tbl_Am_D_Nz_Ma.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  " + "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }
                // The date range has no emptiness check, so both txtDate1 and txtDate2 are used as
                // given even when blank.
                if (chkDate.Checked == true)
                {
                    if (Querey1 == "")
                    {
                        Querey1 = "AND(Dt_AM BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = "تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else if (Querey1 != "")
                    {
                        Querey1 = Querey1 + "AND(Dt_AM BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  " + "تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                }

                // With no filters the argument is "top(300)@" and both totals are forced to "0".
                // They stay "0" even when rows come back, because the branch below only resets
                // them. With filters, "@" is put in front, so nothing precedes the separator and
                // the conditions follow it.
                if (Querey1 == "")
                {
                    Querey1 = "top(300)@";
                    lblTotal_Search1.Text = "0";
                    lblTotal_Mablagh_Search1.Text = "0";
                    dt1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_AM", "List_Am_D_Nz_Ma", 0, GlobalVars.Global_ID_tbl_SalMaly, Querey1, "frmFactor_Amani_List");

                }
                else
                {
                    Querey1 = "@" + Querey1;
                    dt1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_AM", "List_Am_D_Nz_Ma", 0, GlobalVars.Global_ID_tbl_SalMaly, Querey1, "frmFactor_Amani_List");
                    if (dt1.Rows.Count > 0)
                    {
                        // The count label shows the number of returned rows. The amount is read
                        // from Total_Mablagh_Search of the first row alone.
                        lblTotal_Search1.Text = dt1.Rows.Count.ToString();
                        lblTotal_Mablagh_Search1.Text = dt1.Rows[0]["Total_Mablagh_Search"].ToString();
                    }
                }

                // Edit, export and print are enabled only when rows exist. An empty result also
                // zeros both labels.
                dg1.DataSource = dt1;
                if (dt1.Rows.Count > 0)
                {
                    btnEdit1.Enabled = true;
                    btnExport_Excel1.Enabled = true;
                    btnPrint_List1.Enabled = true;
                }
                else
                {
                    lblTotal_Search1.Text = "0";
                    lblTotal_Mablagh_Search1.Text = "0";
                    btnEdit1.Enabled = false;
                    btnExport_Excel1.Enabled = false;
                    btnPrint_List1.Enabled = false;
                }
            }
            catch (Exception g)
            {
                // If the failure happened in or before the Factors call, dt1 still holds the
                // previous table and the grid is rebound to it. A later failure rebinds the new
                // table.
                Querey1 = "";
                Report_Query_Persian_Conditions = "";
                CheckButton_Enabled1();
                dg1.DataSource = dt1;
                lblTotal_Search1.Text = "0";
                lblTotal_Mablagh_Search1.Text = "0";
                MsgBox.ShowMessage(0, g.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Returns true only when every row passes both balance checks or is let through by the
        /// user. It returns false when an item without negative-balance permission would go
        /// negative, when the user answers Yes to a prompt, or on any exception.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber(DataTable dt)
        {
            try
            {
                // ss is reset for each outer row and ends as the total Tedad of every row sharing
                // row i's ID_tbl_Kala and ID_tbl_Anbar, row i included. Example: rows (item 5,
                // warehouse 1, Tedad 3), (5, 1, 4) and (9, 1, 2) give ss = 7 for both of the first
                // two rows and 2 for the third. A repeated pair is therefore checked, and possibly
                // prompted, once per occurrence.
                double ss = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ss = 0;
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        if (long.Parse(dt.Rows[j]["ID_tbl_Kala"].ToString()) == long.Parse(dt.Rows[i]["ID_tbl_Kala"].ToString()) && int.Parse(dt.Rows[j]["ID_tbl_Anbar"].ToString()) == int.Parse(dt.Rows[i]["ID_tbl_Anbar"].ToString()))
                        {
                            // Tedad is read from tbl_F_Aglm by each row's ID_tbl_F_Aglm, not from
                            // dt. A missing record leaves dtSearch1 empty, so Rows[0] throws into
                            // the catch. Each matching pair costs one query, so n rows of one item
                            // can run n² queries.
                            dtSearch1 = Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dt.Rows[j]["ID_tbl_F_Aglm"].ToString().Trim()).ToString());
                            ss = ss + double.Parse(dtSearch1.Rows[0]["Tedad"].ToString());
                        }
                    }

                    // The range runs from the fiscal-year start to Dt_AM_dg1 of dg1's current row.
                    // The range and the form name are joined with "@" into the last argument. With
                    // no current row, CurrentRow.Index throws into the catch.
                    string Where_Anbar1 = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + dg1["Dt_AM_dg1", dg1.CurrentRow.Index].Value.ToString() + "'";
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dt.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dt.Rows[i]["ID_tbl_Anbar"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Where_Anbar1 + "@frmFactor_Amani_List");
                    // Only a strictly larger sum triggers. For ss = 7 a balance of 7 passes and a
                    // balance of 6 triggers.
                    if (ss > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        // Convert.ToBoolean accepts the text "True" or "False" in any case. Other
                        // text throws into the catch, which also returns false.
                        if (!Convert.ToBoolean(dt.Rows[i]["Alw_To_Mnus"].ToString()))
                        {
                            // The message reuses Where_Anbar1 after its range is no longer needed.
                            // It names the item and the current row's date and says deleting the
                            // selected invoice makes the balance negative.
                            Where_Anbar1 = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " تا تاریخ فاکتور جاری : " + dg1["Dt_AM_dg1", dg1.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " با حذف فاکتور انتخاب شده منفی میشود " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, Where_Anbar1, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            Where_Anbar1 = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " تا تاریخ فاکتور جاری : " + dg1["Dt_AM_dg1", dg1.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " با حذف فاکتور انتخاب شده منفی میشود " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult result11 = MsgBox.ShowMessage(0, Where_Anbar1, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // Yes returns false. No skips the whole-year check for this row and
                            // moves to the next row. Any other result falls through to the
                            // whole-year check.
                            if (result11 == DialogResult.Yes)
                            {
                                return false;
                            }
                            else if (result11 == DialogResult.No)
                            {
                                continue;
                            }
                        }
                    }

                    // Second check over the whole fiscal year, from start to end date, using the
                    // same ss and the same strict comparison. A balance that passes up to the
                    // row's date can still fail here.
                    Where_Anbar1 = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'";
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dt.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dt.Rows[i]["ID_tbl_Anbar"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Where_Anbar1 + "@frmFactor_Amani_List");

                    // Both checks compare against the first returned row only.
                    if (ss > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        if (!Convert.ToBoolean(dt.Rows[i]["Alw_To_Mnus"].ToString()))
                        {
                            Where_Anbar1 = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " در حالت کلی " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " با حذف فاکتور انتخاب شده منفی میشود " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, Where_Anbar1, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            Where_Anbar1 = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " در حالت کلی " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " با حذف فاکتور انتخاب شده منفی میشود " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult result11 = MsgBox.ShowMessage(0, Where_Anbar1, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // In this prompt only Yes stops the loop. Any other answer continues
                            // with the next row.
                            if (result11 == DialogResult.Yes)
                            {
                                return false;
                            }
                        }
                    }
                }
                // Reached only after every row is processed. An empty dt returns true without
                // running any query.
                return true;

            }
            catch (Exception f)
            {
                // Parse failures, empty result tables and a missing current row all end here and
                // count as not passing.
                MsgBox.ShowMessage(0, f.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Follows the same steps, prompts and return rules as
        /// Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber. The only difference is that both balance
        /// lookups go through Proc_Mnd_Kala1 instead of Proc_Mnd_Kala.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1(DataTable dt)
        {
            try
            {
                double ss = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // ss is reset per outer row so each sum covers only row i's item and warehouse
                    // pair.
                    ss = 0;
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        if (long.Parse(dt.Rows[j]["ID_tbl_Kala"].ToString()) == long.Parse(dt.Rows[i]["ID_tbl_Kala"].ToString()) && int.Parse(dt.Rows[j]["ID_tbl_Anbar"].ToString()) == int.Parse(dt.Rows[i]["ID_tbl_Anbar"].ToString()))
                        {
                            // One query per matching pair. A missing tbl_F_Aglm record throws at
                            // Rows[0] into the catch.
                            dtSearch1 = Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dt.Rows[j]["ID_tbl_F_Aglm"].ToString().Trim()).ToString());
                            ss = ss + double.Parse(dtSearch1.Rows[0]["Tedad"].ToString());
                        }
                    }
                    string Where_Anbar1 = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + dg1["Dt_AM_dg1", dg1.CurrentRow.Index].Value.ToString() + "'";
                    // Balance up to the current dg1 row's date, requesting Proc_Mnd_Kala1.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dt.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dt.Rows[i]["ID_tbl_Anbar"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Where_Anbar1 + "@frmFactor_Amani_List");
                    if (ss > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        if (!Convert.ToBoolean(dt.Rows[i]["Alw_To_Mnus"].ToString()))
                        {
                            Where_Anbar1 = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " تا تاریخ فاکتور جاری : " + dg1["Dt_AM_dg1", dg1.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " با حذف فاکتور انتخاب شده منفی میشود " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, Where_Anbar1, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            Where_Anbar1 = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " تا تاریخ فاکتور جاری : " + dg1["Dt_AM_dg1", dg1.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " با حذف فاکتور انتخاب شده منفی میشود " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult result11 = MsgBox.ShowMessage(0, Where_Anbar1, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (result11 == DialogResult.Yes)
                            {
                                return false;
                            }
                            else if (result11 == DialogResult.No)
                            {
                                // No skips the whole-year check below for this row only.
                                continue;
                            }
                        }
                    }

                    Where_Anbar1 = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'";
                    // Whole fiscal-year balance, again requesting Proc_Mnd_Kala1, with the same
                    // strict ss comparison.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dt.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dt.Rows[i]["ID_tbl_Anbar"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Where_Anbar1 + "@frmFactor_Amani_List");

                    if (ss > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        if (!Convert.ToBoolean(dt.Rows[i]["Alw_To_Mnus"].ToString()))
                        {
                            Where_Anbar1 = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " در حالت کلی " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " با حذف فاکتور انتخاب شده منفی میشود " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, Where_Anbar1, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            Where_Anbar1 = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " در حالت کلی " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + " با حذف فاکتور انتخاب شده منفی میشود " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                            Where_Anbar1 = Where_Anbar1 + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult result11 = MsgBox.ShowMessage(0, Where_Anbar1, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (result11 == DialogResult.Yes)
                            {
                                return false;
                            }
                        }
                    }
                }
                // True only when no row stopped the loop. An empty table returns true without
                // queries.
                return true;

            }
            catch (Exception f)
            {
                MsgBox.ShowMessage(0, f.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
