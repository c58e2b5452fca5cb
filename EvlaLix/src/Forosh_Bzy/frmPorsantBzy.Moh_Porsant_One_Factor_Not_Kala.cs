/*
 * Works out commission for the set chosen in cmd_SetMoh_Porsant_Bazaryab. The button handler loads
 * the set's settings and salespeople, and builds SQL filter fragments from its goods/services list
 * and date ranges. It loads rows into dgFactors and dgAglam_Factors, then hands off to one of four
 * calculators. Which one runs depends on whether the set lists any goods or services and on
 * whether TypeMohasebe_TedMbg_FactorForosh is 1 or 2. One_Factor_Not_Kala_Khedmat prices each
 * dgFactors row from the tbl_Aglm_Porsant bands and adds the results into a per-salesperson
 * summary grid and four total labels. All of them share dtPorsant1 row 0 and the field i, so the
 * handler must fill those before any calculator runs.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.CSharp;
using System.Drawing.Printing;
using ClassLayer;
using System.Data.SqlClient;
using DevComponents.DotNetBar.Controls;

namespace EvlaLix.Forosh_Bzy
{
    public partial class frmPorsantBzy : Form
    {
        /// <summary>
        /// Clears, validates, loads and dispatches. A non-numeric SelectedValue, or a set with no
        /// rows in dtPorsant1, throws before any grid is refilled, and the catch below shows the
        /// message.
        /// </summary>
        private void btnMoh_Porsant_Click(object sender, EventArgs e)
        {
            try
            {
                // DataSource is set to null before Rows.Clear because clearing the rows of a
                // data-bound DataGridView throws.
                this.dgFactors.DataSource = null;
                this.dgFactors.Rows.Clear();
                this.dgAglam_Factors.DataSource = null;
                this.dgAglam_Factors.Rows.Clear();
                this.dgBazaryab_Aglm_Moh_Porsant.DataSource = null;
                this.dgBazaryab_Aglm_Moh_Porsant.Rows.Clear();

                Cursor = Cursors.WaitCursor;
                // When the check fails, the grids stay empty from the clearing above and nothing
                // is queried.
                if (!Check_Moh_Porsant_Values(""))
                {
                    Cursor = Cursors.Default;
                    return;
                }                
                string WhereSelectAglam="";
                string Dt_FBB = "";
                string Dt_FF_KHed = "";
                string Dt_FFB_KHed = "";
                string Where_Dt_F = "";
                string wheretBz = "";
                string wheretKala = "";
                string wheretKhadamat = "";

                // Only row 0 is read for the tbl_Porsant settings below; the other rows add just
                // their ID_tbl_Bzy. The long.Parse round-trip makes a non-numeric selection throw
                // before this SQL is built.
                dtPorsant1 = Porsant_Class.select(" select ID_tbl_Bzy,NuSetMoh_Porsant_Bazaryab,tbl_Porsant.*" +
                                                " from tbl_SetMoh_Porsant_Bazaryab " +
                                                " inner join tbl_Porsant on tbl_SetMoh_Porsant_Bazaryab.ID_tbl_Porsant=tbl_Porsant.ID_tbl_Porsant" +
                                                " where NuSetMoh_Porsant_Bazaryab=" + long.Parse(this.cmd_SetMoh_Porsant_Bazaryab.SelectedValue.ToString()).ToString());

                // Type 3 unlocks the commission columns for manual entry. It matches neither "1"
                // nor "2" in the dispatch below, so no calculator overwrites what the user types.
                if (dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_FactorForosh"].ToString() == "3")
                {
                    this.dgFactors.Columns["Mablagh_Porsant1"].ReadOnly = false;
                    this.dgFactors.Columns["Darsad_Porsant1"].ReadOnly = false;
                    this.dgAglam_Factors.Columns["Mablagh_Porsant2"].ReadOnly = false;
                    this.dgAglam_Factors.Columns["Darsad_Porsant2"].ReadOnly = false;
                }

                // Builds a SQL list such as "(4,7)" from salesperson IDs 4 and 7. The Length > 2
                // test then means at least one character sits between the parentheses; otherwise
                // wheretBz stays empty and no salesperson filter is sent.
                arr_ID_tbl_Bzy_In_Moh_Porsant = "(";
                for (i = 0; i < dtPorsant1.Rows.Count; i++)
                {
                    arr_ID_tbl_Bzy_In_Moh_Porsant += dtPorsant1.Rows[i]["ID_tbl_Bzy"].ToString();
                    if (i < dtPorsant1.Rows.Count - 1)
                        arr_ID_tbl_Bzy_In_Moh_Porsant += ",";
                }
                arr_ID_tbl_Bzy_In_Moh_Porsant += ")";
                if (arr_ID_tbl_Bzy_In_Moh_Porsant.Length > 2)
                    wheretBz = "and(tbl_Bzy.ID_tbl_Bzy in " + arr_ID_tbl_Bzy_In_Moh_Porsant + ")";
                
                // Returns the set's item list. Each row is tagged tbl_Kala or tbl_Khedmat in
                // Type_Kala_Khedmat, and its ID is in ID_tbl_Kala_Khedmat.
                dt_KalaPorsant1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Porsant", "KalaPorsant", long.Parse(dtPorsant1.Rows[0]["ID_tbl_Porsant"].ToString()), 0, "", "frmPorsantBzy");
                arr_ID_tbl_Kala_In_Moh_Porsant = "";
                arr_ID_tbl_Khadamat_In_Moh_Porsant = "";
                if (dt_KalaPorsant1.Rows.Count>0)
                {
                    arr_ID_tbl_Kala_In_Moh_Porsant = "(";
                    arr_ID_tbl_Khadamat_In_Moh_Porsant = "(";
                    // A comma is added only when a later row has the same tag, so no list ends
                    // with a trailing comma. For rows Kala 5, Khedmat 9, Kala 7 this gives "(5,7)"
                    // and "(9)". Rows with any other tag are skipped.
                    for (i = 0; i < dt_KalaPorsant1.Rows.Count; i++)
                    {
                        if (dt_KalaPorsant1.Rows[i]["Type_Kala_Khedmat"].ToString() == "tbl_Kala")
                        {
                            arr_ID_tbl_Kala_In_Moh_Porsant += dt_KalaPorsant1.Rows[i]["ID_tbl_Kala_Khedmat"].ToString();
                            if (dt_KalaPorsant1.Rows.Cast<DataRow>().Skip(i + 1).Any(r => r["Type_Kala_Khedmat"].ToString() == "tbl_Kala"))
                                arr_ID_tbl_Kala_In_Moh_Porsant += ",";
                        }
                        if (dt_KalaPorsant1.Rows[i]["Type_Kala_Khedmat"].ToString() == "tbl_Khedmat")
                        {
                            arr_ID_tbl_Khadamat_In_Moh_Porsant += dt_KalaPorsant1.Rows[i]["ID_tbl_Kala_Khedmat"].ToString();
                            if (dt_KalaPorsant1.Rows.Cast<DataRow>().Skip(i + 1).Any(r => r["Type_Kala_Khedmat"].ToString() == "tbl_Khedmat"))
                                arr_ID_tbl_Khadamat_In_Moh_Porsant += ",";
                        }
                    }
                    arr_ID_tbl_Kala_In_Moh_Porsant += ")";
                    arr_ID_tbl_Khadamat_In_Moh_Porsant += ")";
                }
                // A list of "()" (for example, services only) or "" (no item rows) is at most two
                // characters long, so the matching filter stays empty.
                if (arr_ID_tbl_Kala_In_Moh_Porsant.Length > 2)
                    wheretKala = "and(tbl_F_Aglm.ID_tbl_Kala in " + arr_ID_tbl_Kala_In_Moh_Porsant + ")";
                if (arr_ID_tbl_Khadamat_In_Moh_Porsant.Length > 2)
                    wheretKhadamat = "and(tbl_F_Aglm_Khed.ID_tbl_Khedmat in " + arr_ID_tbl_Khadamat_In_Moh_Porsant + ")";
                                
                // Single quotes are doubled so the dates stay inside the N'...' literals built
                // below.
                string Dt1Porsant = dtPorsant1.Rows[0]["Dt1Porsant"].ToString().Replace("'", "''");
                string Dt2Porsant = dtPorsant1.Rows[0]["Dt2Porsant"].ToString().Replace("'", "''");
                WhereSelectAglam = "and(Dt_F between N'" + Dt1Porsant + "' and N'" + Dt2Porsant + "')";
                // TypeFactor 2 keeps rows with BG_F equal to 0, and 3 keeps rows with BG_F not
                // equal to 0. Any other value adds no filter. The same test is applied to the
                // Dt_FF_KHed fragment only; the Dt_FBB and Dt_FFB_KHed fragments get just the date
                // range.
                if (dtPorsant1.Rows[0]["TypeFactor"].ToString() == "2")
                    WhereSelectAglam +="and(BG_F=0)";
                if (dtPorsant1.Rows[0]["TypeFactor"].ToString() == "3")
                    WhereSelectAglam +="and(BG_F!=0)";
                Dt_FBB ="and(Dt_FBB between N'" + Dt1Porsant + "' and N'" + Dt2Porsant + "')";
                Dt_FF_KHed ="and(Dt_FF_KHed between N'" + Dt1Porsant + "' and N'" + Dt2Porsant + "')";
                if (dtPorsant1.Rows[0]["TypeFactor"].ToString() == "2")
                    Dt_FF_KHed +="and(BG_FF_KHed=0)";
                if (dtPorsant1.Rows[0]["TypeFactor"].ToString() == "3")
                    Dt_FF_KHed +="and(BG_FF_KHed!=0)";
                Dt_FFB_KHed = "and(Dt_FFB_KHed between N'" + Dt1Porsant + "' and N'" + Dt2Porsant + "')";
                // Unlike the other fragments, this one uses the form's own date boxes rather than
                // the set's dates, and it starts with "where" rather than "and(".
                Where_Dt_F = "where (Dt_F between N'" + txtDt1_Moh_Porsant.Text.Replace("'", "''") + "' and N'" + txtDt2_Moh_Porsant.Text.Replace("'", "''") + "')";
                // Packs the five fragments into one string with @ between them, in this order:
                // Dt_F, Dt_FBB, Dt_FF_KHed, Dt_FFB_KHed, Where_Dt_F. Every Porsant_Bzy call below
                // passes this same string.
                WhereSelectAglam = WhereSelectAglam + "@" + Dt_FBB + "@" + Dt_FF_KHed + "@" + Dt_FFB_KHed + "@" + Where_Dt_F;
                 
                // dgFactors is bound here, and One_Factor_Not_Kala_Khedmat later reads M_Kol1,
                // Name_Bzy1, ID_tbl_Bzy1 and Type_tbl_F11 from it.
                dtFactors = GlobalVars.Exec_Proc_Func_Sql_class.Porsant_Bzy("Proc_tbl_Moh_Porsant", "Load_Factors", 
                    0, GlobalVars.Global_ID_tbl_SalMaly,
                    wheretBz, wheretKala, wheretKhadamat, WhereSelectAglam, "frmPorsantBzy");                
                this.dgFactors.DataSource = dtFactors;
                                                
                // This block and the next one exclude each other. With no item rows,
                // Load_Aglam_Factors and the Not_Kala_Khedmat calculators run; otherwise
                // Load_Aglam_Factors1 and the Any_Kala_Khedmat calculators run. Mode 1 computes
                // inside the grids, and mode 2 first fetches dtSearch and passes it in.
                if (dt_KalaPorsant1.Rows.Count <= 0)
                {
                    dtAglam_Factors = GlobalVars.Exec_Proc_Func_Sql_class.Porsant_Bzy("Proc_tbl_Moh_Porsant", "Load_Aglam_Factors", 
                        0, GlobalVars.Global_ID_tbl_SalMaly,
                        wheretBz, wheretKala, wheretKhadamat, WhereSelectAglam, "frmPorsantBzy");
                    
                    this.dgAglam_Factors.DataSource = dtAglam_Factors;
                    // Although dgAglam_Factors was just bound, this per-row calculator works on
                    // dgFactors.
                    if (dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_FactorForosh"].ToString() == "1")
                    {
                        One_Factor_Not_Kala_Khedmat();
                        
                    }
                    else if (dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_FactorForosh"].ToString() == "2")
                    {
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Porsant_Bzy("Proc_tbl_Moh_Porsant", "All_Factor_Not_Kala_Khedmat", 
                            0, GlobalVars.Global_ID_tbl_SalMaly,
                            wheretBz, wheretKala, wheretKhadamat, WhereSelectAglam, "frmPorsantBzy");
                        
                        All_Factor_Not_Kala_Khedmat(dtSearch);
                    }
                }
                // Here One_Factor_Any_Kala_Khedmat works over the dgAglam_Factors lines, using
                // M_Kol2 or Tedad as its base.
                if (dt_KalaPorsant1.Rows.Count > 0)
                {
                    dtAglam_Factors = GlobalVars.Exec_Proc_Func_Sql_class.Porsant_Bzy("Proc_tbl_Moh_Porsant", "Load_Aglam_Factors1", 
                        0, GlobalVars.Global_ID_tbl_SalMaly,
                        wheretBz, wheretKala, wheretKhadamat, WhereSelectAglam, "frmPorsantBzy");
                    
                    this.dgAglam_Factors.DataSource = dtAglam_Factors;
                    if (dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_FactorForosh"].ToString() == "1")
                    {
                        One_Factor_Any_Kala_Khedmat();
                        
                    }
                    else if (dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_FactorForosh"].ToString() == "2")
                    {
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Porsant_Bzy("Proc_tbl_Moh_Porsant", "All_Factor_Any_Kala_Khedmat", 
                            0, GlobalVars.Global_ID_tbl_SalMaly,
                            wheretBz, wheretKala, wheretKhadamat, WhereSelectAglam, "frmPorsantBzy");
                        All_Factor_Any_Kala_Khedmat(dtSearch);
                    }
                }
                // The calculators catch and report their own errors, so reaching this line does
                // not mean they succeeded. The catch below covers the SQL, parsing and row 0
                // access done in this method.
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Fills Mablagh_Porsant1 for each dgFactors row from the set's bands, adds each value into
        /// its salesperson's summary row by Type_tbl_F11, and totals the four summary columns into
        /// the labels. It reads dtPorsant1 row 0, so it must run after the button handler has
        /// loaded dtPorsant1 and dgFactors.
        /// </summary>
        private void One_Factor_Not_Kala_Khedmat()
        {
            try
            {
                // The labels are zeroed first, so an exception later in the method leaves zeros on
                // screen instead of the previous totals.
                Lbl_Mbg_Porsant_tbl_FF.Text = "0";
                Lbl_Mbg_Porsant_tbl_FBB.Text = "0";
                Lbl_Mbg_Porsant_tbl_FF_KHed.Text = "0";
                Lbl_Mbg_Porsant_tbl_FFB_KHed.Text = "0";
                
                // mbgh and jam are set again for each row in the tiered branches. Darsad only
                // carries one band's or one row's rounded value at a time.
                double Darsad = 0;
                double jam = 0;
                double mbgh = 0;

                DataTable dtPorsantAglam = new DataTable();

                // The bands come back with no ORDER BY. The scans below treat the rows as already
                // sorted by ascending Az and Ta.
                dtPorsantAglam= Porsant_Class.select("select Az,Ta,Mg from tbl_Aglm_Porsant where ID_tbl_Porsant=" + dtPorsant1.Rows[0]["ID_tbl_Porsant"].ToString());
                // i is the class field shared with the other calculators. Only case 1 of
                // TypeMohasebe_TedMbg_KalaForosh does any work; for any other value, every
                // Mablagh_Porsant1 keeps the value it was loaded with.
                for (i = 0; i < this.dgFactors.Rows.Count; i++)
                {
                    switch (Int32.Parse(dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()))
                    {
                        case 1:
                            if (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString() == "1")
                            {
                                if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "1")
                                {
                                    // Flat mode scans backward and takes the first band whose Az
                                    // is not above M_Kol1. With Az 0/100/500, Mg 10/20/30 and
                                    // M_Kol1 250, j=2 fails and j=1 matches, so the amount is 20.
                                    // If no band matches, the cell is left unchanged.
                                    for (int j = dtPorsantAglam.Rows.Count - 1; j >= 0; j--)
                                    {
                                        if (Double.Parse(dtPorsantAglam.Rows[j]["Az"].ToString()) <= Double.Parse(this.dgFactors["M_Kol1", i].Value.ToString().Replace(",", "")))
                                        {
                                            this.dgFactors["Mablagh_Porsant1", i].Value = dtPorsantAglam.Rows[j]["Mg"].ToString();
                                            break;
                                        }
                                    }
                                }
                                if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "2")
                                {
                                    for (int j = dtPorsantAglam.Rows.Count - 1; j >= 0; j--)
                                    {
                                        if (Double.Parse(dtPorsantAglam.Rows[j]["Az"].ToString()) <= Double.Parse(this.dgFactors["M_Kol1", i].Value.ToString().Replace(",", "")))
                                        {
                                            // The percentage applies to the whole M_Kol1. For
                                            // example, 250 at Mg 20 gives 50. Math.Round uses
                                            // banker's rounding, so 12.5 becomes 12.
                                            Darsad = Math.Round((Double.Parse(this.dgFactors["M_Kol1", i].Value.ToString().Replace(",", "")) * Double.Parse(dtPorsantAglam.Rows[j]["Mg"].ToString()) / 100));
                                            this.dgFactors["Mablagh_Porsant1", i].Value = Darsad.ToString();
                                            break;
                                        }
                                    }
                                }
                            }
                            if (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString() == "2")
                            {
                                if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "1")
                                {
                                    mbgh = 0;
                                    // Thousands separators are stripped before parsing. An empty
                                    // or null M_Kol1 cell throws into the catch.
                                    jam = Double.Parse(this.dgFactors["M_Kol1", i].Value.ToString().Replace(",", ""));
                                    for (int j = 0; j < dtPorsantAglam.Rows.Count; j++)
                                    {
                                        // Tiered amount mode adds the Mg of every band whose Ta is
                                        // not above jam. With Ta 100/500/1000, Mg 10/20/30 and jam
                                        // 250, it adds 10, then adds 20 for the band that contains
                                        // 250 and stops, giving 30. A jam of exactly 100 adds 10
                                        // and breaks.
                                        if (jam - Double.Parse(dtPorsantAglam.Rows[j]["Ta"].ToString()) >= 0)
                                        {
                                            mbgh += Double.Parse(dtPorsantAglam.Rows[j]["Mg"].ToString());
                                            if (jam - Double.Parse(dtPorsantAglam.Rows[j]["Ta"].ToString()) == 0)
                                            {
                                                break;
                                            }
                                        }
                                        else if (j >= 0)
                                        {
                                            mbgh = mbgh + Double.Parse(dtPorsantAglam.Rows[j]["Mg"].ToString());
                                            j = dtPorsantAglam.Rows.Count + 10;
                                        }
                                    }
                                    // If jam is above every Ta, all Mg values are added and
                                    // nothing more is given for the excess.
                                    this.dgFactors["Mablagh_Porsant1", i].Value = mbgh.ToString();
                                }
                                if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "2")
                                {
                                    mbgh = 0;
                                    jam = Double.Parse(this.dgFactors["M_Kol1", i].Value.ToString().Replace(",", ""));
                                    for (int j = 0; j < dtPorsantAglam.Rows.Count; j++)
                                    {
                                        if (jam - Double.Parse(dtPorsantAglam.Rows[j]["Ta"].ToString()) >= 0)
                                        {
                                            // Each fully passed band pays its width times Mg
                                            // percent, rounded on its own. The first band is
                                            // measured from 0, not from its Az. With Ta 100/500,
                                            // Mg 10/20 and jam 250: band 0 pays 100*10/100 = 10,
                                            // and band 1 is only partly reached.
                                            Darsad = Math.Round(((Double.Parse(dtPorsantAglam.Rows[j]["Ta"].ToString()) - (j > 0 ? Double.Parse(dtPorsantAglam.Rows[j - 1]["Ta"].ToString()) : 0)) * Double.Parse(dtPorsantAglam.Rows[j]["Mg"].ToString()) / 100));
                                            mbgh += Darsad;
                                            if (jam - Double.Parse(dtPorsantAglam.Rows[j]["Ta"].ToString()) == 0)
                                            {
                                                break;
                                            }
                                        }
                                        else if (j >= 0)
                                        {
                                            // The partly reached band pays only on the part above
                                            // the previous Ta. Continuing the example,
                                            // (250-100)*20/100 = 30, for a total of 40.
                                            Darsad = Math.Round(((jam - (j > 0 ? Double.Parse(dtPorsantAglam.Rows[j - 1]["Ta"].ToString()) : 0)) * Double.Parse(dtPorsantAglam.Rows[j]["Mg"].ToString()) / 100));
                                            mbgh = mbgh + Darsad;
                                            j = dtPorsantAglam.Rows.Count + 10;
                                        }
                                    }
                                    this.dgFactors["Mablagh_Porsant1", i].Value = mbgh.ToString();
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            
                // The grouping key is the DataGridViewCell object. Each row owns its own cell, so
                // every group holds exactly one row, and First() in each projection reads that
                // row's cells.
                if (this.dgFactors.Rows.Count > 0)
                {
                    var sb = (from t in this.dgFactors.Rows.Cast<DataGridViewRow>()
                              group t by t.Cells["Name_Bzy1"] into g
                              select new
                              {
                                  Name_Bzy = from t in g select t.Cells["Name_Bzy1"],
                                  ID_tbl_Bzy = from t in g select t.Cells["ID_tbl_Bzy1"],
                                  Mablagh_Porsant = from t in g select t.Cells["Mablagh_Porsant1"],
                                  Type_tbl_F = from t in g select t.Cells["Type_tbl_F11"]
                              }).ToList();

                    // First pass: adds one summary row per distinct ID_tbl_Bzy1, with name, ID and
                    // four "0" amounts. Rows already present from an earlier match are not added
                    // again.
                    foreach (var x in sb)
                        if (this.dgBazaryab_Aglm_Moh_Porsant.Rows.Count <= 0)
                            this.dgBazaryab_Aglm_Moh_Porsant.Rows.Add(x.Name_Bzy.First().Value.ToString(), x.ID_tbl_Bzy.First().Value.ToString(), "0", "0", "0", "0");
                        else
                        {
                            bool up = false;
                            for (int k = 0; k < this.dgBazaryab_Aglm_Moh_Porsant.Rows.Count; k++)
                            {
                                if (this.dgBazaryab_Aglm_Moh_Porsant["ID_tbl_Bzy3", k].Value.ToString() == x.ID_tbl_Bzy.First().Value.ToString())
                                {
                                    up = true;
                                    break;
                                }
                            }
                            if (up == false)
                            {
                                this.dgBazaryab_Aglm_Moh_Porsant.Rows.Add(x.Name_Bzy.First().Value.ToString(), x.ID_tbl_Bzy.First().Value.ToString(), "0", "0", "0", "0");
                            }
                        }

                    // Second pass: adds each row's Mablagh_Porsant1 into the column that matches
                    // its Type_tbl_F11. Any other type adds nothing. A null Mablagh_Porsant1 cell
                    // throws into the catch, which leaves the summary partly filled.
                    foreach (var x in sb)
                    {
                        for (int k = 0; k < this.dgBazaryab_Aglm_Moh_Porsant.Rows.Count; k++)
                        {
                            if (this.dgBazaryab_Aglm_Moh_Porsant["ID_tbl_Bzy3", k].Value.ToString() == x.ID_tbl_Bzy.First().Value.ToString())
                            {
                                if (x.Type_tbl_F.First().Value.ToString() == "tbl_FF")
                                    this.dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF", k].Value = (Double.Parse(this.dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF", k].Value.ToString()) + Double.Parse(x.Mablagh_Porsant.First().Value.ToString())).ToString();
                                if (x.Type_tbl_F.First().Value.ToString() == "tbl_FBB")
                                    this.dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FBB", k].Value = (Double.Parse(this.dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FBB", k].Value.ToString()) + Double.Parse(x.Mablagh_Porsant.First().Value.ToString())).ToString();
                                if (x.Type_tbl_F.First().Value.ToString() == "tbl_FF_KHed")
                                    this.dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF_KHed", k].Value = (Double.Parse(this.dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF_KHed", k].Value.ToString()) + Double.Parse(x.Mablagh_Porsant.First().Value.ToString())).ToString();
                                if (x.Type_tbl_F.First().Value.ToString() == "tbl_FFB_KHed")
                                    this.dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FFB_KHed", k].Value = (Double.Parse(this.dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FFB_KHed", k].Value.ToString()) + Double.Parse(x.Mablagh_Porsant.First().Value.ToString())).ToString();
                            }
                        }
                    }
                }
                // The labels are the column sums of the summary grid. For example, two salespeople
                // with tbl_FF values 30 and 40 give 70.
                if (this.dgBazaryab_Aglm_Moh_Porsant.Rows.Count > 0)
                {
                    Lbl_Mbg_Porsant_tbl_FF.Text = (from t in this.dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>()
                                                   select Double.Parse(t.Cells["Mbg_Porsant_tbl_FF"].Value.ToString())).Sum().ToString();
                    Lbl_Mbg_Porsant_tbl_FBB.Text = (from t in this.dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>()
                                                    select Double.Parse(t.Cells["Mbg_Porsant_tbl_FBB"].Value.ToString())).Sum().ToString();
                    Lbl_Mbg_Porsant_tbl_FF_KHed.Text = (from t in this.dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>()
                                                        select Double.Parse(t.Cells["Mbg_Porsant_tbl_FF_KHed"].Value.ToString())).Sum().ToString();
                    Lbl_Mbg_Porsant_tbl_FFB_KHed.Text = (from t in this.dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>()
                                                         select Double.Parse(t.Cells["Mbg_Porsant_tbl_FFB_KHed"].Value.ToString())).Sum().ToString();
                }
                Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
