/*
 * Renumbers the current fiscal year's sales invoices and rewrites the descriptions of their linked
 * vouchers and cash receipts. It also drives the return-from-sale tab of the invoice list:
 * building its filter, loading its grid, setting button states, and checking stock against a
 * return invoice's quantities. The methods share form fields declared elsewhere in the partial
 * class: the tables dtSearch, dtSearch1 and dtFactor_BForosh, the filter string
 * Where_Querey_In_BForosh, and the objects s1_class, s2_class, da_class and Forosh_class. Those
 * objects are filled through their underscore properties before each Update call. dtSearch and
 * dtSearch1 are scratch tables that the renumbering loop and the stock check both overwrite.
 * Search_BForosh and CheckButton_Enabled_Tab_BForosh load the return list through the same stored
 * procedure, and the search falls back on the latter when it fails.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Maly_Class;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class Factor_Forosh_List : Form
    {
        /// <summary>
        /// Renumbers every sales invoice of the current fiscal year from 1 in date order. It then
        /// rewrites the description text of each invoice's voucher header (S1), its lines (S2) and
        /// any linked cash receipt (DA) so the new number appears in them. For example, three
        /// invoices sorted by Dt_F then ID_tbl_FF become 1, 2 and 3. Updates are issued row by row,
        /// and an exception ends the loop in the catch block without this method reverting invoices
        /// already updated.
        /// </summary>
        private void btnReconting_Forosh_Click(object sender, EventArgs e)
        {
            try
            {
                //-------------------
                DialogResult result_Del = FarsiMessageBox.MsgBox.ShowMessage(0, "شماره گذاری مجدد فاکتورهای فروش صورت می گیرد، آیا ادامه می دهید؟", "پرســـش؟", "خیر", "بله", "انصراف",
                                               MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The dialog is shown with custom captions. The renumbering runs only when it
                // returns DialogResult.No; any other result skips straight to resetting the
                // cursor.
                if (result_Del == DialogResult.No)
                {
                    //-------------------
                    this.Cursor = Cursors.WaitCursor;
                    // Ordering by date and then by ID makes the numbering repeatable when several
                    // invoices share a date. Because of the inner join, an invoice without a
                    // matching S1 row in the same fiscal year is not renumbered and does not use
                    // up a number.
                    dtSearch = s1_class.select(@"select ID_tbl_FF,ID_tbl_DA,ID_tbl_G1,Type_Forosh,tbl_S1.ID_tbl_S1,Desc_S1 from tbl_FF 
                                                inner join tbl_S1 on tbl_FF.ID_tbl_S1=tbl_S1.ID_tbl_S1
                                                where tbl_FF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + @" 
                                                and tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + @" order by Dt_F asc,ID_tbl_FF asc");
                    // N_Forosh is the number given to the current invoice. u holds the dash
                    // position and p the tail length, both reused for every description below.
                    long N_Forosh = 1;
                    string Desc_S1 = "";
                    int u = 0;
                    int p = 0;
                    //-------------------
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        //-------------------
                        Forosh_class._N_F = N_Forosh;
                        // The same invoice ID and number are written to both Forosh_class and
                        // Pish_Factor_Forosh, so the two are numbered in step.
                        Forosh_class._ID_tbl_FF = long.Parse(dtSearch.Rows[i]["ID_tbl_FF"].ToString());
                        Forosh_class.Update_Number();
                        //-------------------
                        Pish_Factor_Forosh._N_F = N_Forosh;
                        Pish_Factor_Forosh._ID_tbl_FF = long.Parse(dtSearch.Rows[i]["ID_tbl_FF"].ToString());
                        Pish_Factor_Forosh.Update_Number();
                        //-------------------
                        u = dtSearch.Rows[i]["Desc_S1"].ToString().IndexOf("-");
                        if (dtSearch.Rows[i]["Desc_S1"].ToString().Trim() == "" || u < 0)
                        {
                            // Both branches here produce the same wording, so Type_Forosh changes
                            // the text only when an old suffix is kept.
                            if (dtSearch.Rows[i]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                s1_class._Desc_S1 = " از بابت فاکتور فروش به شماره " + N_Forosh.ToString();
                            else
                                s1_class._Desc_S1 = " از بابت فاکتور فروش به شماره " + N_Forosh.ToString();

                        }
                        else
                        {
                            // p counts the dash and everything after it, so Substring(u + 1, p -
                            // 1) yields the tail after the dash. For "abc-xyz", u is 3 and p is 4,
                            // giving Substring(4, 3) = "xyz"; a trailing dash gives an empty tail.
                            p = dtSearch.Rows[i]["Desc_S1"].ToString().Length - u;
                            Desc_S1 = dtSearch.Rows[i]["Desc_S1"].ToString().Substring(u + 1, p - 1);
                            // "Forosh_Dakheli" selects the domestic wording and any other
                            // Type_Forosh value the foreign wording. The result is phrase, new
                            // number, a dash and the kept tail, so a later renumbering finds this
                            // dash first and keeps the same tail again.
                            if (dtSearch.Rows[i]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                s1_class._Desc_S1 = " از بابت فاکتور فروش داخلی به شماره " + N_Forosh.ToString() + "-" + Desc_S1;
                            else
                                s1_class._Desc_S1 = " از بابت فاکتور فروش خارجی به شماره " + N_Forosh.ToString() + "-" + Desc_S1;
                        }

                        // The ID comes from the invoice row, so the new description lands on the
                        // voucher joined to this invoice.
                        s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[i]["ID_tbl_S1"].ToString());
                        s1_class.Update_Desc_S1();


                        // Loads every line of that voucher in the current fiscal year. dtSearch1
                        // is overwritten later in this iteration by the cash-receipt query, after
                        // this loop has finished with it.
                        dtSearch1 = s1_class.select("select ID_tbl_S2,Desc_S2 from tbl_S2 where tbl_S2.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and ID_tbl_S1=" + dtSearch.Rows[i]["ID_tbl_S1"].ToString());

                        for (int y1 = 0; y1 < dtSearch1.Rows.Count; y1++)
                        {
                            // Each line follows the same keep-the-tail rule as the header; the
                            // local Desc_S1 is reused here to hold the line's tail.
                            u = dtSearch1.Rows[y1]["Desc_S2"].ToString().IndexOf("-");
                            if (dtSearch1.Rows[y1]["Desc_S2"].ToString().Trim() == "" || u < 0)
                            {
                                if (dtSearch.Rows[i]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                    s2_class._Desc_S2 = " از بابت فاکتور فروش به شماره " + N_Forosh.ToString();
                                else
                                    s2_class._Desc_S2 = " از بابت فاکتور فروش به شماره " + N_Forosh.ToString();
                            }
                            else
                            {
                                p = dtSearch1.Rows[y1]["Desc_S2"].ToString().Length - u;
                                Desc_S1 = dtSearch1.Rows[y1]["Desc_S2"].ToString().Substring(u + 1, p - 1);
                                if (dtSearch.Rows[i]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                    s2_class._Desc_S2 = " از بابت فاکتور فروش داخلی به شماره " + N_Forosh.ToString() + "-" + Desc_S1;
                                else
                                    s2_class._Desc_S2 = " از بابت فاکتور فروش خارجی به شماره " + N_Forosh.ToString() + "-" + Desc_S1;
                            }

                            // Each S2 line is updated separately by its own ID.
                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[y1]["ID_tbl_S2"].ToString());
                            s2_class.Update_Desc_S2();
                        }
                        //-------------------
                        dtSearch1 = s1_class.select(@"select ID_tbl_DA,tbl_S1.ID_tbl_S1,Desc_S1,Desc_S2,ID_tbl_S2 from tbl_DA 
                                                             inner join tbl_S1 on tbl_DA.ID_tbl_S1=tbl_S1.ID_tbl_S1
                                                             inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                             where tbl_DA.ID_tbl_DA=" + dtSearch.Rows[i]["ID_tbl_DA"].ToString() + @"
                                                             and(tbl_DA.C_B_frm=N'D_N_F_F') 
                                                             and tbl_DA.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + @"
                                                             and tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + @"
                                                             and tbl_S2.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        // The query above finds the cash receipt whose ID is stored on the
                        // invoice, limited to C_B_frm 'D_N_F_F' and to the current fiscal year in
                        // all three tables. It returns one row per S2 line of the receipt's
                        // voucher, so the DA and S1 updates below repeat with identical text once
                        // per line.
                        for (int y2 = 0; y2 < dtSearch1.Rows.Count; y2++)
                        {
                            // Dc_DA is overwritten with the cash-receipt phrase and the new
                            // number; unlike the voucher descriptions, no old suffix is kept.
                            if (dtSearch.Rows[i]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                da_class._Dc_DA = " دریافت نقدی بابت فاکتور فروش داخلی به شماره " + N_Forosh.ToString();
                            else
                                da_class._Dc_DA = " دریافت نقدی بابت فاکتور فروش خارجی به شماره " + N_Forosh.ToString();

                            da_class._ID_tbl_DA = long.Parse(dtSearch1.Rows[y2]["ID_tbl_DA"].ToString());
                            da_class.Update_Dc_DA();

                            // The receipt's voucher header and lines follow the same keep-the-tail
                            // rule as the invoice voucher, using the cash-receipt phrase instead
                            // of the invoice phrase.
                            u = dtSearch1.Rows[y2]["Desc_S1"].ToString().IndexOf("-");
                            if (dtSearch1.Rows[y2]["Desc_S1"].ToString().Trim() == "" || u < 0)
                            {
                                if (dtSearch.Rows[i]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                    s1_class._Desc_S1 = " دریافت نقدی بابت فاکتور فروش داخلی به شماره " + N_Forosh.ToString();
                                else
                                    s1_class._Desc_S1 = " دریافت نقدی بابت فاکتور فروش خارجی به شماره " + N_Forosh.ToString();
                            }
                            else
                            {
                                p = dtSearch1.Rows[y2]["Desc_S1"].ToString().Length - u;
                                Desc_S1 = dtSearch1.Rows[y2]["Desc_S1"].ToString().Substring(u + 1, p - 1);
                                if (dtSearch.Rows[i]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                    s1_class._Desc_S1 = " دریافت نقدی بابت فاکتور فروش داخلی به شماره " + N_Forosh.ToString() + "-" + Desc_S1;
                                else
                                    s1_class._Desc_S1 = " دریافت نقدی بابت فاکتور فروش خارجی به شماره " + N_Forosh.ToString() + "-" + Desc_S1;
                            }

                            s1_class._ID_tbl_S1 = long.Parse(dtSearch1.Rows[y2]["ID_tbl_S1"].ToString());
                            s1_class.Update_Desc_S1();


                            u = dtSearch1.Rows[y2]["Desc_S2"].ToString().IndexOf("-");
                            if (dtSearch1.Rows[y2]["Desc_S2"].ToString().Trim() == "" || u < 0)
                            {
                                if (dtSearch.Rows[i]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                    s2_class._Desc_S2 = " دریافت نقدی بابت فاکتور فروش داخلی به شماره " + N_Forosh.ToString();
                                else
                                    s2_class._Desc_S2 = " دریافت نقدی بابت فاکتور فروش خارجی به شماره " + N_Forosh.ToString();
                            }
                            else
                            {
                                p = dtSearch1.Rows[y2]["Desc_S2"].ToString().Length - u;
                                Desc_S1 = dtSearch1.Rows[y2]["Desc_S2"].ToString().Substring(u + 1, p - 1);
                                if (dtSearch.Rows[i]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                    s2_class._Desc_S2 = " دریافت نقدی بابت فاکتور فروش داخلی به شماره " + N_Forosh.ToString() + "-" + Desc_S1;
                                else
                                    s2_class._Desc_S2 = " دریافت نقدی بابت فاکتور فروش خارجی به شماره " + N_Forosh.ToString() + "-" + Desc_S1;
                            }

                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[y2]["ID_tbl_S2"].ToString());
                            s2_class.Update_Desc_S2();
                        }

                        // The number advances once per invoice, however many S2 or DA rows were
                        // touched.
                        N_Forosh += 1;

                    }
                    // Reloads the list so the grid shows the new numbers; this happens only on the
                    // confirmed path.
                    btnRefresh_Forosh_Click(null, null);
                }
                // Reached on both the confirmed and declined paths; the catch block resets the
                // cursor separately.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // The exception text is shown as is, and the loop does not resume.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Loads up to the first 300 return-from-sale invoices of the fiscal year into
        /// dtFactor_BForosh. It enables the tab's edit, delete, voucher-view, Excel and print
        /// buttons only when that list has rows, and does nothing while This_Page_Load_First is
        /// set. It does not rebind dgBForosh, so a caller that needs the grid to match sets the
        /// data source itself, as the catch block of Search_BForosh does.
        /// </summary>
        private void CheckButton_Enabled_Tab_BForosh()
        {
            try
            {
                if (This_Page_Load_First) return;
                //-------------------           
                Where_Querey_In_BForosh = "top(300)@";
                // "top(300)@" has nothing after the '@', so the call carries only the row limit
                // and no filter.
                dtFactor_BForosh = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FBB", "List_FBB",
                                    0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_BForosh, "frmFactor_Forosh");
                //-------------------
                if (dtFactor_BForosh.Rows.Count > 0)
                {
                    btnEdit_BForosh.Enabled = true;
                    btnDel_BForosh.Enabled = true;
                    btnView_Sanad_BForosh.Enabled = true;
                    btnExport_Excel_BForosh.Enabled = true;
                    btnExport_Excel_Riz_BForosh.Enabled = true;
                    btnPrint_List_BForosh.Enabled = true;
                }
                else
                {
                    btnEdit_BForosh.Enabled = false;
                    btnDel_BForosh.Enabled = false;
                    btnView_Sanad_BForosh.Enabled = false;
                    btnExport_Excel_BForosh.Enabled = false;
                    btnExport_Excel_Riz_BForosh.Enabled = false;
                    btnPrint_List_BForosh.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // A failed load is reported to the user and leaves the buttons in their previous
                // states.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds a SQL filter fragment from the tab's search controls and loads the matching
        /// return-from-sale invoices into dgBForosh. It shows their count and total, then sets
        /// button states from the result and the user's permissions.
        /// Report_Query_Persian_Conditions is built alongside as a readable summary, with
        /// conditions joined by "  -  ". Each piece starts with "AND(" and ends with ")", so pieces
        /// simply concatenate. Example: index 2, rdoMosavi and "12" give "AND(N_FBB =N'12')";
        /// ticking chkIs_Conred alone then appends "AND(Conred_FBB=1)".
        /// </summary>
        private void Search_BForosh()
        {
            try
            {
                #region SearchTarh_Querey
                Where_Querey_In_BForosh = "";
                Report_Query_Persian_Conditions = "";
                // Each index opens a condition on one column and leaves it open for the operator
                // appended below.
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:
                        Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(tbl_TarafHesab.Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1:
                        Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(tbl_TarafHesab1.Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 2:
                        Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(N_FBB ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 3:
                        Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(Sh_F_Taraf ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 4:
                        Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(Sh_Sofa ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 5:
                        Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(Sh_R_Anb ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 6:
                        Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(Number_S1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 7:
                        Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(tbl_S1.ID_tbl_S1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 8:
                        Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(J_F_FBB ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 9:
                        Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(Dc_FBB ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 10:
                        Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(ID_tbl_PA ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 11:
                        Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(ID_tbl_G1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                }
                // The radio buttons are tested in this order, and only the first whose text box or
                // boxes are non-empty is used. Single quotes are doubled so the text stays inside
                // the N'...' literal. If none applies, the fragment is cleared, which also drops
                // the column opened by the switch.
                if (rdoShamel.Checked && txtShamel.Text.Trim() != "")
                {
                    Where_Querey_In_BForosh = Where_Querey_In_BForosh + " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + @"%')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtShamel.Text.Trim();
                }
                else if (rdoMosavi.Checked && txtMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_BForosh = Where_Querey_In_BForosh + "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + @"')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_BForosh = Where_Querey_In_BForosh + "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + @"')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoBozorgtar_Kochektar.Checked && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {
                    // txtBozorgtar supplies the lower bound and txtKochektar the upper; both must
                    // be non-empty for this branch.
                    Where_Querey_In_BForosh = Where_Querey_In_BForosh + " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + @"')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else
                    Where_Querey_In_BForosh = "";
                //--------------		
                if (chkUser.Checked)
                {
                    if (Where_Querey_In_BForosh == "")
                    {
                        // int.Parse on SelectedValue throws when no user is selected or the value
                        // is not an integer, which sends control to the catch block.
                        Where_Querey_In_BForosh = "AND(tbl_FBB.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_BForosh != "")
                    {
                        Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(tbl_FBB.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }

                }
                //--------------		
                if (chkDate.Checked)
                {
                    if (Where_Querey_In_BForosh == "")
                    {
                        // The two date texts are sent as quoted N-strings with quotes doubled; no
                        // format check is made here.
                        Where_Querey_In_BForosh = "AND(Dt_FBB BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = "تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else if (Where_Querey_In_BForosh != "")
                    {
                        Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(Dt_FBB BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                }
                //--------------		
                if ((chkIs_Conred.Checked == false && chkNot_Conred.Checked == false) || (chkIs_Conred.Checked == true && chkNot_Conred.Checked == true))
                {
                }
                else
                {
                    // Only one of these two checks can match, because the enclosing branch runs
                    // only when exactly one of chkIs_Conred and chkNot_Conred is ticked. Ticking
                    // both or neither applies no Conred_FBB filter.
                    if (chkIs_Conred.Checked)
                    {
                        //--------------		
                        if (Where_Querey_In_BForosh == "")
                        {
                            Where_Querey_In_BForosh = "AND(Conred_FBB=1)";
                            Report_Query_Persian_Conditions = "فاکتورهای کنترل شده";
                        }
                        else if (Where_Querey_In_BForosh != "")
                        {
                            Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(Conred_FBB=1)";
                            Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  فاکتورهای کنترل شده";
                        }
                    }
                    if (chkNot_Conred.Checked)
                    {
                        //--------------		
                        if (Where_Querey_In_BForosh == "")
                        {
                            Where_Querey_In_BForosh = "AND(Conred_FBB=0)";
                            Report_Query_Persian_Conditions = "فاکتورهای کنترل نشده";
                        }
                        else if (Where_Querey_In_BForosh != "")
                        {
                            Where_Querey_In_BForosh = Where_Querey_In_BForosh + "AND(Conred_FBB=0)";
                            Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  فاکتورهای کنترل نشده";
                        }
                    }
                }
                //--------------                
                #endregion
                if (Where_Querey_In_BForosh == "")
                {
                    // With no filter, only the first 300 rows are requested.
                    Where_Querey_In_BForosh = "top(300)@";
                    dtFactor_BForosh = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FBB", "List_FBB",
                                        0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_BForosh, "Factor_Forosh_List");
                }
                else
                {
                    // A filtered search puts nothing before the '@', so no top(300) limit is part
                    // of the argument.
                    Where_Querey_In_BForosh = "@" + Where_Querey_In_BForosh;
                    dtFactor_BForosh = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FBB", "List_FBB",
                                        0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_BForosh, "Factor_Forosh_List");
                }
                //--------------                
                //---------
                lblTotal_Search_BForosh.Text = "0";
                lblTotal_Mablagh_Search_BForosh.Text = "0";
                // The grid is bound before the count check, so an empty result still clears it.
                dgBForosh.DataSource = dtFactor_BForosh;
                if (dtFactor_BForosh.Rows.Count > 0)
                {
                    lblTotal_Search_BForosh.Text = dtFactor_BForosh.Rows.Count.ToString();
                    // The total is read from the first row's Total_Mablagh_Search_BForosh column
                    // only. "N0" rounds it and adds group separators, e.g. 1234567.8 shows as
                    // 1,234,568 under a culture that uses commas.
                    lblTotal_Mablagh_Search_BForosh.Text = double.Parse(dtFactor_BForosh.Rows[0]["Total_Mablagh_Search_BForosh"].ToString()).ToString("N0");
                    // btnView_Sanad_BForosh is not changed here, so it keeps whatever state it
                    // last had.
                    btnEdit_BForosh.Enabled = true;
                    btnDel_BForosh.Enabled = true;
                    btnExport_Excel_BForosh.Enabled = true;
                    btnExport_Excel_Riz_BForosh.Enabled = true;
                    btnPrint_List_BForosh.Enabled = true;
                }
                else
                {
                    lblTotal_Search_BForosh.Text = "0";
                    lblTotal_Mablagh_Search_BForosh.Text = "0";
                    btnEdit_BForosh.Enabled = false;
                    btnDel_BForosh.Enabled = false;
                    btnExport_Excel_BForosh.Enabled = false;
                    btnExport_Excel_Riz_BForosh.Enabled = false;
                    btnPrint_List_BForosh.Enabled = false;
                }
                //---------                
                DataRow NewR = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Forosh_Save");
                // The permission checks come after the row-count logic so that a missing
                // permission overrides any enabling above. They only ever disable, so this method
                // never enables btnNew_BForosh. A null from GetUserPermission means the permission
                // is absent.
                if (NewR == null)
                    btnNew_BForosh.Enabled = false;
                //---------                
                NewR = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Forosh_Edit");
                if (NewR == null)
                    btnEdit_BForosh.Enabled = false;
                //---------                
                NewR = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Forosh_Print");
                if (NewR == null)
                    mnuPrint_BF.Enabled = false;
                //---------                
                NewR = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_BargashtAz_Forosh_List_Print");
                // The list-print permission governs the list print button and both Excel exports
                // together.
                if (NewR == null)
                {
                    btnPrint_List_BForosh.Enabled = false;
                    btnExport_Excel_BForosh.Enabled = false;
                    btnExport_Excel_Riz_BForosh.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                // On failure the filter and summary are cleared, and
                // CheckButton_Enabled_Tab_BForosh reloads the unfiltered first 300 rows before the
                // grid is rebound. If This_Page_Load_First is set, that call returns early and the
                // grid is rebound to whatever dtFactor_BForosh already holds.
                Where_Querey_In_BForosh = "";
                Report_Query_Persian_Conditions = "";
                CheckButton_Enabled_Tab_BForosh();
                dgBForosh.DataSource = dtFactor_BForosh;
                lblTotal_Search_BForosh.Text = "0";
                lblTotal_Mablagh_Search_BForosh.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// For each item-and-warehouse pair in dt, checks whether the summed quantities exceed the
        /// stock on hand. It checks first up to the selected return invoice's date, then over the
        /// whole fiscal year. Returns true only if every row passes or the user lets each shortfall
        /// go. Returns false on a refused shortfall, a shortfall for an item without Alw_To_Mnus,
        /// or any exception. dt must carry ID_tbl_Kala, ID_tbl_Anbar, ID_tbl_F_Aglm, Name_Kala and
        /// Alw_To_Mnus, and dgBForosh must have a current row.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber(DataTable dt)
        {
            try
            {
                double Tedad_Edit = 0;
                for (int i1 = 0; i1 < dt.Rows.Count; i1++)
                {
                    // Tedad_Edit totals the stored Tedad of every row sharing this row's item and
                    // warehouse, this row included. Two rows for the same pair with Tedad 3 and 4
                    // each give 7, so the pair is checked once per row and the user may be asked
                    // more than once.
                    Tedad_Edit = 0;
                    for (int i2 = 0; i2 < dt.Rows.Count; i2++)
                    {
                        if (long.Parse(dt.Rows[i2]["ID_tbl_Kala"].ToString()) == long.Parse(dt.Rows[i1]["ID_tbl_Kala"].ToString()) &&
                            int.Parse(dt.Rows[i2]["ID_tbl_Anbar"].ToString()) == int.Parse(dt.Rows[i1]["ID_tbl_Anbar"].ToString()))
                        {
                            // Quantity is read from tbl_F_Aglm by the row's ID rather than from
                            // dt. A missing row makes Rows[0] throw, and the method returns false
                            // through the catch.
                            dtSearch1 = Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dt.Rows[i2]["ID_tbl_F_Aglm"].ToString().Trim()).ToString());
                            Tedad_Edit = Tedad_Edit + double.Parse(dtSearch1.Rows[0]["Tedad"].ToString());
                        }
                    }
                    //---------Mojodi_Kala           
                    str = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "'" + " AND '" + dgBForosh["Dt_FBB", dgBForosh.CurrentRow.Index].Value.ToString() + "'";

                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dt.Rows[i1]["ID_tbl_Kala"].ToString()), int.Parse(dt.Rows[i1]["ID_tbl_Anbar"].ToString()),
                      ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", str + "@Factor_Forosh_List");
                    //---------
                    if (Tedad_Edit > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        string Str_Pyam;
                        // Alw_To_Mnus is parsed from its text, so any value other than True or
                        // False (in any case) throws and the method returns false.
                        if (!Convert.ToBoolean(dt.Rows[i1]["Alw_To_Mnus"].ToString()))
                        {
                            Str_Pyam = " موجودی کالای " + dt.Rows[i1]["Name_Kala"].ToString() + System.Environment.NewLine;
                            Str_Pyam = Str_Pyam + " تا تاریخ فاکتور جاری : " + dgBForosh["Dt_FBB", dgBForosh.CurrentRow.Index].Value.ToString() + System.Environment.NewLine;
                            Str_Pyam = Str_Pyam + " با حذف فاکتور برگشت از فروش انتخاب شده منفی میشود " + System.Environment.NewLine;
                            Str_Pyam = Str_Pyam + ".و کالا مجوز موجودی منفی را ندارد " + System.Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, Str_Pyam, "!خطا", "تایید", "بله", "انصراف",
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            Str_Pyam = " موجودی کالای " + dt.Rows[i1]["Name_Kala"].ToString() + System.Environment.NewLine;
                            Str_Pyam = Str_Pyam + " تا تاریخ فاکتور جاری : " + dgBForosh["Dt_FBB", dgBForosh.CurrentRow.Index].Value.ToString() + System.Environment.NewLine;
                            Str_Pyam = Str_Pyam + " با حذف فاکتور برگشت از فروش انتخاب شده منفی میشود " + System.Environment.NewLine;
                            Str_Pyam = Str_Pyam + ".و کالا مجوز موجودی منفی را دارد " + System.Environment.NewLine;
                            Str_Pyam = Str_Pyam + "آیا مایل به ادامه عملیات می باشید" + System.Environment.NewLine;
                            DialogResult result_Del = FarsiMessageBox.MsgBox.ShowMessage(0, Str_Pyam, "پرســـش", "خیر", "بله", "انصراف",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // Yes ends the check with false. No moves to the next row with
                            // continue, which also skips the whole-year check for this row. Any
                            // other result falls through to the whole-year check.
                            if (result_Del == DialogResult.Yes)
                                return false;
                            else if (result_Del == DialogResult.No)
                                continue;
                        }
                    }
                    //----------------------
                    str = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "'" + " AND '" + ClassLayer.GlobalVars.Global_EndDate_SalMaly + "'";
                    // Repeats the comparison against the balance from the fiscal year's start to
                    // its end date, so a shortfall in the year-end balance is caught even when
                    // stock up to the invoice date is enough.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dt.Rows[i1]["ID_tbl_Kala"].ToString()), int.Parse(dt.Rows[i1]["ID_tbl_Anbar"].ToString()),
                      ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", str + "@Factor_Forosh_List");
                    if (Tedad_Edit > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        string Str_Pyam;
                        if (!Convert.ToBoolean(dt.Rows[i1]["Alw_To_Mnus"].ToString()))
                        {
                            Str_Pyam = " موجودی کالای " + dt.Rows[i1]["Name_Kala"].ToString() + System.Environment.NewLine;
                            Str_Pyam = Str_Pyam + " در حالت کلی " + System.Environment.NewLine;
                            Str_Pyam = Str_Pyam + " با حذف فاکتور برگشت از فروش انتخاب شده منفی میشود " + System.Environment.NewLine;
                            Str_Pyam = Str_Pyam + ".و کالا مجوز موجودی منفی را ندارد " + System.Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, Str_Pyam, "!خطا", "تایید", "بله", "انصراف",
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            Str_Pyam = " موجودی کالای " + dt.Rows[i1]["Name_Kala"].ToString() + System.Environment.NewLine;
                            Str_Pyam = Str_Pyam + " در حالت کلی " + System.Environment.NewLine;
                            Str_Pyam = Str_Pyam + " با حذف فاکتور برگشت از فروش انتخاب شده منفی میشود " + System.Environment.NewLine;
                            Str_Pyam = Str_Pyam + ".و کالا مجوز موجودی منفی را دارد " + System.Environment.NewLine;
                            Str_Pyam = Str_Pyam + "آیا مایل به ادامه عملیات می باشید" + System.Environment.NewLine;
                            DialogResult result_Del = FarsiMessageBox.MsgBox.ShowMessage(0, Str_Pyam, "پرســـش", "خیر", "بله", "انصراف",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // Same handling as the dated check: Yes returns false and No moves on
                            // to the next row.
                            if (result_Del == DialogResult.Yes)
                                return false;
                            else if (result_Del == DialogResult.No)
                                continue;
                        }
                    }
                }//end for
                 //---------
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // Any exception, including a parse failure or a missing current grid row, shows
                // its message and returns false, the same value as a refusal.
                return false;
            }
        }
    }
}
