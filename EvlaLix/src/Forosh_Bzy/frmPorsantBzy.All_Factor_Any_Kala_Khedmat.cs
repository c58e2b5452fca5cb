/*
 * Computes commission totals per marketer from a table of invoice rows and shows them in the grid
 * dgBazaryab_Aglm_Moh_Porsant and in four total labels. Each marketer ID not yet in the grid first
 * gets a row with zero sums, and the tiers of the plan named in dtPorsant1's first row are loaded.
 * For each input row i, every input row of the same marketer is scanned again, routed by
 * Type_tbl_F to one of four sums, and priced by three settings: amount or quantity, flat or
 * progressive, and fixed sum or percentage. The sum for row i's type goes into that marketer's
 * grid row, and each grid column is then totalled into its label.
 */
using ClassLayer;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Forosh_Bzy
{
    public partial class frmPorsantBzy : Form
    {
        /// <summary>
        /// Computes commission sums per marketer from one table of invoice rows and writes them to
        /// dgBazaryab_Aglm_Moh_Porsant and the four total labels. Every row needs ID_tbl_Bzy,
        /// Name_Bzy, Type_tbl_F, M_Kol and Tedad. The three calculation settings come from the
        /// first row of dtPorsant1 and the tiers from tbl_Aglm_Porsant. The settings are read and
        /// parsed again on every row visit, not once per call.
        /// </summary>
        private void All_Factor_Any_Kala_Khedmat(DataTable dtAll_Factor_Any_Kala_Khedmat)
        {
            // Parsing and indexing below have no guards. The first failure jumps to the catch, and
            // grid rows or cells written before it stay as they are.
            try
            {
                // One running sum per invoice type. All four are reset at the start of every outer
                // pass, so each pass sums from zero.
                double mbg_Porsant_tbl_ff_Kala;
                // Declared without a value. The compiler's definite-assignment check accepts the
                // later reads because the reset at the top of each outer pass assigns all four
                // sums before any branch adds to them or the write-back reads them.
                double mbg_Porsant_tbl_FBB_Kala;
                // Only rows whose Type_tbl_F is exactly tbl_FF_KHed reach this sum. The comparison
                // is case-sensitive string equality, so a type stored as tbl_ff_khed, or with a
                // trailing space, feeds none of the four sums and is skipped for every pass.
                double mbg_Porsant_tbl_FF_KHed_Kala;
                // Each sum is paired by name with one grid column in the write-back, this one with
                // Mbg_Porsant_tbl_FFB_KHed. Renaming a grid column means changing both the
                // write-back and the label totals at the end, which read the same column names.
                double mbg_Porsant_tbl_FFB_KHed_Kala;

                // Scratch values shared by every branch. Each progressive case sets Porsant to 0
                // before using it, and Porsant_Darsad is overwritten before each use, so no value
                // carries from one invoice row to the next.
                double Porsant_Darsad = 0;
                // Porsant_TaThis_jam_k holds the value a progressive walk compares with Ta: M_Kol
                // of row a in amount mode, or Tedad of row a in quantity mode. Every progressive
                // case assigns it before its loop, so the initial 0 never takes part in a
                // comparison.
                double Porsant_TaThis_jam_k = 0;
                // Porsant gathers one row's progressive commission across the tiers the walk
                // passes. It is added to the type's sum once, after the walk ends, so the sum
                // never receives a partial result from the middle of a walk.
                double Porsant = 0;
                // Porsant_Ta holds one tier's rounded share in the progressive percentage cases.
                // It is assigned just before each read, so a value left from an earlier tier or an
                // earlier row is never added a second time.
                double Porsant_Ta = 0;

                // The labels are zeroed before any work. A run that fails, or has no grid rows to
                // sum, then does not leave the previous run's totals on screen.
                Lbl_Mbg_Porsant_tbl_FF.Text = "0";
                // The labels hold text, so the text "0" is written rather than a number. These
                // values are replaced only inside the final block, which runs when the grid has at
                // least one row and every step before it succeeded.
                Lbl_Mbg_Porsant_tbl_FBB.Text = "0";
                Lbl_Mbg_Porsant_tbl_FF_KHed.Text = "0";
                Lbl_Mbg_Porsant_tbl_FFB_KHed.Text = "0";


                // With no input rows nothing is added to the grid, but the tier load and the label
                // totals still run. This method never clears the grid, so rows already in it stay
                // and are summed into the labels.
                if (dtAll_Factor_Any_Kala_Khedmat.Rows.Count > 0)
                {
                    //---------ارور حل شد بدلیل مثلا حضور دو فاکتور تاریخ های مختلف برای یک نفر که باید در زمان نمایش هم برای یک نفر جمع شوند و این انتخاب در اسراع موردی
                    var dtbazaryablist = dtAll_Factor_Any_Kala_Khedmat
                    .AsEnumerable()
            .GroupBy(x => x["ID_tbl_Bzy"])
            .Where(x => x.Count() >= 1)
            .SelectMany(x => x.ToList())
            .CopyToDataTable();


                    // dtbazaryablist holds the same rows regrouped. GroupBy keeps groups in the
                    // order each ID first appears and SelectMany flattens them back, so one
                    // marketer's rows become adjacent. The Count() >= 1 filter holds for every
                    // group. CopyToDataTable throws on an empty sequence, and the Rows.Count check
                    // above prevents that. This loop adds one grid row per distinct ID_tbl_Bzy and
                    // takes the name from the first row seen for that ID.
                    for (int i = 0; i < dtbazaryablist.Rows.Count; i++)
                    {
                        // An empty grid has nothing to match against, so the first row is added
                        // without the duplicate scan.
                        if (dgBazaryab_Aglm_Moh_Porsant.Rows.Count <= 0)
                        {
                            // Values go in grid column order, and the second one has to land in
                            // ID_tbl_Bzy3, because every later lookup matches on that column. The
                            // four sums start as the text "0" because the label totals parse every
                            // cell with double.Parse.
                            dgBazaryab_Aglm_Moh_Porsant.Rows.Add
                             (
                            dtbazaryablist.Rows[i]["Name_Bzy"].ToString(),
                             dtbazaryablist.Rows[i]["ID_tbl_Bzy"].ToString(),
                            "0",
                            "0",
                            "0",
                            "0"
                            );

                        }
                        else
                        {
                            // IDs are matched by their text. A grid row left from an earlier call
                            // also counts as a match and is reused rather than added again.
                            bool IsRowDuplicate = false;
                            // j walks the grid from the top, and the break below stops at the
                            // first match. For n input rows and m grid rows the scan costs at most
                            // n × m text comparisons, and each comparison calls ToString on both
                            // sides.
                            for (int j = 0; j < dgBazaryab_Aglm_Moh_Porsant.Rows.Count; j++)
                            {
                                // A grid row with an empty ID cell makes Value.ToString() throw,
                                // and the whole calculation ends in the catch.
                                if (dgBazaryab_Aglm_Moh_Porsant["ID_tbl_Bzy3", j].Value.ToString() == dtbazaryablist.Rows[i]["ID_tbl_Bzy"].ToString())
                                {
                                    // Once a match is found the grid row is left as it is. Its
                                    // name cell keeps the Name_Bzy of the first input row seen for
                                    // that ID, even when a later input row for the same ID carries
                                    // a different name.
                                    IsRowDuplicate = true;
                                    // Stopping at the first match is enough, because this loop
                                    // adds a row only when none carries the ID, so it never
                                    // creates two grid rows with the same ID by itself.
                                    break;
                                }

                            }

                            // A row is added only when no grid row has this ID, which keeps one
                            // grid row per marketer.
                            if (IsRowDuplicate == false)
                            {

                                // This call repeats the six values of the first add, in the same
                                // order. A change to the grid's column layout has to be made in
                                // both calls, or rows added by one of them will put the name, the
                                // ID and the zeros into the wrong columns.
                                dgBazaryab_Aglm_Moh_Porsant.Rows.Add
                              (
                             dtbazaryablist.Rows[i]["Name_Bzy"].ToString(),
                             dtbazaryablist.Rows[i]["ID_tbl_Bzy"].ToString(),
                             "0",
                             "0",
                             "0",
                             "0"

                              );

                            }
                        }

                    }

                }

                // The empty table created here is replaced by the select result a few lines below
                // before anything reads it, so it only gives the variable a first value.
                DataTable dtAglm_Porsant = new DataTable();
                // ID_tbl_Porsant is parsed into a long before it goes into the query text. Only
                // the formatted number, not the raw cell content, is joined into the SQL string,
                // and an unparsable cell gives 0.
                long ID_tbl_Porsant;
                // dtPorsant1 must hold at least one row, or Rows[0] throws before any commission
                // is computed. If the ID text does not parse, TryParse leaves 0 and the tier query
                // filters on 0.
                long.TryParse(dtPorsant1.Rows[0]["ID_tbl_Porsant"].ToString(), out ID_tbl_Porsant);
                // Az is read only by the flat modes and Ta only by the progressive modes. Mg is
                // either the fixed sum or the percentage. The select has no ORDER BY, and every
                // scan below relies on the tiers arriving in ascending Az and Ta order. An empty
                // result makes every commission 0.
                dtAglm_Porsant = Porsant_Class.select("select Az,Ta,Mg from tbl_Aglm_Porsant where ID_tbl_Porsant=" + ID_tbl_Porsant.ToString());
                // The outer loop walks the input table in its own order, not the regrouped
                // dtbazaryablist. i is not declared in this method, so it is a member of the form
                // and holds the row count after the call. Each pass computes sums for row i and
                // writes them back after the inner loop.
                for (i = 0; i < dtAll_Factor_Any_Kala_Khedmat.Rows.Count; i++)
                {
                    // Reset per pass. Without it, the sums from one pass would carry into the next
                    // pass's write-back.
                    mbg_Porsant_tbl_ff_Kala = 0;
                    // The reset sits at the start of each outer pass, not inside the loop over a,
                    // because that loop keeps adding into the same four sums until every row of
                    // row i's marketer has been visited.
                    mbg_Porsant_tbl_FBB_Kala = 0;
                    // With a marketer whose rows are two tbl_FF rows earning 100 and 250 and one
                    // tbl_FBB row earning 40, every pass for that marketer ends with 350 in the
                    // tbl_FF sum and 40 in the tbl_FBB sum, whichever of its rows is row i.
                    mbg_Porsant_tbl_FF_KHed_Kala = 0;
                    // All four sums are built in every pass, but the write-back uses only the one
                    // that matches row i's own type. The other three are dropped at the next reset
                    // and rebuilt in the pass of a row that has that type.
                    mbg_Porsant_tbl_FFB_KHed_Kala = 0;

                    // Every pass scans all rows again. n input rows cost n × n row visits, and
                    // each visit may scan every tier.
                    for (int a = 0; a < dtAll_Factor_Any_Kala_Khedmat.Rows.Count; a++)
                    {
                        // i does not change inside this loop, so every row a of a pass takes the
                        // same branch. Either branch sums only the rows of row i's marketer.
                        if (i == 0)
                        {

                            // In pass 0, only rows a with the same marketer as row i contribute.
                            // long.Parse throws on a DBNull or non-numeric ID.
                            if (long.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[i]["ID_tbl_Bzy"].ToString()) == long.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["ID_tbl_Bzy"].ToString()))
                            {

                                // Type_tbl_F picks the accumulator: tbl_FF rows add to
                                // mbg_Porsant_tbl_ff_Kala. A row whose type matches none of the
                                // four names adds nothing.
                                if (dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Type_tbl_F"].ToString() == "tbl_FF")
                                {
                                    // A value of 1 measures the row by M_Kol and 2 measures it by
                                    // Tedad. Any other number falls through to the goto after this
                                    // switch and adds nothing. This setting goes through
                                    // int.Parse, which accepts surrounding spaces, while the other
                                    // two settings are compared as the exact text "1" or "2".
                                    switch (int.Parse(dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()))
                                    {
                                        // Amount mode. Every calculation under this case measures
                                        // row a by M_Kol, and Tedad is not read anywhere below it.
                                        case 1:
                                            // "1" pays a single tier chosen by threshold. "2"
                                            // walks the tiers and adds several of them.
                                            switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                            {
                                                // Each section of these switches ends in goto
                                                // Reshte1. C# accepts that goto as the jump a switch
                                                // section must end with, so no case can run on into
                                                // the next one, and every path leaves toward the
                                                // loop over a.
                                                case "1":
                                                    // "1" treats Mg as a fixed sum. "2" treats Mg as a
                                                    // percentage.
                                                    switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                    {
                                                        // In the fixed-sum case the commission does not grow
                                                        // inside a tier. With the tiers in the example
                                                        // below, M_Kol 1000 and M_Kol 4999 both pick the Az
                                                        // 1000 tier, and both add 2000.
                                                        case "1":


                                                            // Flat, fixed sum, by amount. The scan starts at the
                                                            // last tier and stops at the first one whose Az is
                                                            // at or below M_Kol. That is the highest qualifying
                                                            // tier only when the tiers are in ascending Az. With
                                                            // tiers (Az 0, Mg 500), (Az 1000, Mg 2000) and (Az
                                                            // 5000, Mg 8000), M_Kol 3000 fails the 5000 tier,
                                                            // matches the 1000 tier, and adds 2000.
                                                            for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5--)
                                                            {
                                                                // Both sides are parsed again for each tier visited.
                                                                // A tier whose Az is DBNull turns into empty text,
                                                                // double.Parse throws on it, and the whole
                                                                // calculation ends in the catch with the grid partly
                                                                // written.
                                                                if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                {

                                                                    // Mg is added once per invoice row, not once per
                                                                    // marketer. Three qualifying rows at Mg 2000 add
                                                                    // 6000.
                                                                    mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());




                                                                    // Reshte1 is the continue at the bottom of the loop
                                                                    // over a. This goto only ends the work for row a and
                                                                    // moves on to the next row; it does not leave the
                                                                    // outer loop.
                                                                    goto Reshte1;

                                                                }

                                                            }
                                                            // Reached when no tier has Az at or below M_Kol, or
                                                            // when there are no tiers. The row then adds
                                                            // nothing.
                                                            goto Reshte1;

                                                        // Flat percentage by amount. The chosen tier's rate
                                                        // applies to the whole M_Kol, not only to the part
                                                        // above Az: M_Kol 3000 on a tier (Az 1000, Mg 5)
                                                        // adds 150, not 5 percent of 2000.
                                                        case "2":


                                                            // Flat percentage by amount. The tier is chosen as
                                                            // in the fixed-sum case, then Mg percent of M_Kol is
                                                            // added.
                                                            for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                            {
                                                                // The tier test is the same as in the fixed-sum
                                                                // case, so for a given M_Kol both cases pick the
                                                                // same tier. Only what is added from that tier
                                                                // differs.
                                                                if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                {
                                                                    // Math.Round with no mode rounds halves to even.
                                                                    // M_Kol 3000 with Mg 5 gives 150. M_Kol 250 with Mg
                                                                    // 5 gives 12.5, which rounds to 12. M_Kol 350 with
                                                                    // Mg 5 gives 17.5, which rounds to 18.
                                                                    Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                    // Rounding happens per row, before the addition. Two
                                                                    // rows of M_Kol 250 at Mg 5 add 12 + 12 = 24, while
                                                                    // their combined 500 at the same rate would have
                                                                    // given 25.
                                                                    mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + Porsant_Darsad;


                                                                    // Jumping out from inside the scan keeps only the
                                                                    // highest qualifying tier. If the scan went on,
                                                                    // every lower tier whose Az is also at or below
                                                                    // M_Kol would add its own percentage as well.
                                                                    goto Reshte1;

                                                                }

                                                            }
                                                            // No qualifying tier, so nothing is added for this
                                                            // row.
                                                            goto Reshte1;

                                                    }
                                                    // Reached when TypeMohasebe_DarsadMbg_Porsant is
                                                    // neither "1" nor "2". Nothing is added.
                                                    goto Reshte1;
                                                // Progressive mode. One row can collect from several
                                                // tiers, so its commission rises in steps as M_Kol
                                                // passes each Ta.
                                                case "2":

                                                    // The same fixed-sum or percentage setting as under
                                                    // flat mode. Here it decides whether the walk adds
                                                    // each tier's Mg as an amount or uses it as a rate
                                                    // on the slice of the value inside that tier.
                                                    switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                    {
                                                        // Progressive fixed sum. The result depends only on
                                                        // how many tiers the walk passes, not on how far
                                                        // M_Kol lies inside a tier.
                                                        case "1":
                                                            // Progressive, fixed sum, by amount. Porsant is
                                                            // cleared here because every other branch shares it.
                                                            Porsant = 0;
                                                            // M_Kol of row a is parsed once into
                                                            // Porsant_TaThis_jam_k, and every tier in the walk
                                                            // is compared with that one value.
                                                            Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                            // Tiers are walked upward from the first. Each tier
                                                            // whose Ta is at or below M_Kol adds its Mg. The
                                                            // first tier whose Ta is above M_Kol also adds its
                                                            // full Mg and ends the walk. With tiers (Ta 1000, Mg
                                                            // 100), (Ta 5000, Mg 300) and (Ta 10000, Mg 600):
                                                            // M_Kol 3000 gives 100 + 300 = 400, M_Kol 12000
                                                            // gives 1000, and M_Kol 0 or a negative amount still
                                                            // gives 100 from the first tier.
                                                            for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                            {
                                                                // A difference at or above zero means M_Kol has
                                                                // reached this tier's Ta, so the tier counts in
                                                                // full.
                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                {
                                                                    // The whole Mg is added for each tier reached. How
                                                                    // far M_Kol goes past Ta does not change what this
                                                                    // tier pays.
                                                                    Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                    // The walk also stops when M_Kol equals a Ta
                                                                    // exactly, so the next tier is not added. M_Kol 1000
                                                                    // gives 100, while 1001 gives 400. The test is exact
                                                                    // double equality, so a fractional amount that
                                                                    // misses Ta by any margin goes on to the next tier.
                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                else
                                                                    if (j5 >= 0)
                                                                {
                                                                    // j5 starts at 0 and only grows, so the j5 >= 0 test
                                                                    // holds whenever this else is reached. The first
                                                                    // tier whose Ta lies above M_Kol therefore always
                                                                    // adds its whole Mg.
                                                                    Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                    // The walk ends after the tier above M_Kol, so no
                                                                    // later tier is looked at. An M_Kol above the last
                                                                    // Ta never reaches this line; its loop ends when the
                                                                    // tiers run out.
                                                                    break;
                                                                }
                                                            }
                                                            // At this point Porsant holds only this row's
                                                            // result, and it is added once to the tbl_FF sum.
                                                            mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + Porsant;
                                                            // Progressive cases leave through this goto only
                                                            // after the walk has finished, whereas the flat
                                                            // cases jump out from inside their scan as soon as a
                                                            // tier is found.
                                                            goto Reshte1;

                                                        // Progressive percentage. Unlike the flat
                                                        // percentage, each tier's rate applies only to the
                                                        // slice of M_Kol that falls inside that tier.
                                                        case "2":
                                                            // Progressive percentage by amount. The walk and its
                                                            // stopping rules are the same as in the fixed-sum
                                                            // case above.
                                                            Porsant = 0;
                                                            // The measured value is M_Kol, as in the fixed-sum
                                                            // case, but here Mg is read as a percent rate and
                                                            // multiplied by a tier width.
                                                            Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                            // Tier 0 has no previous Ta, so the j5 > 0 tests
                                                            // below measure its width from 0. A first tier (Ta
                                                            // 1000, Mg 2) covers the amounts from 0 to 1000.
                                                            for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                            {
                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                {
                                                                    // Each tier adds Mg percent of its width (its Ta
                                                                    // less the previous tier's Ta), rounded on its own.
                                                                    // With tiers (Ta 1000, Mg 2) and (Ta 5000, Mg 3),
                                                                    // M_Kol 5000 adds 20 and then 120, 140 in all, and
                                                                    // M_Kol 3000 adds 20 and then 60 (below).
                                                                    Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                    // Above the last tier nothing further is earned.
                                                                    // With tiers (Ta 1000, Mg 2) and (Ta 5000, Mg 3),
                                                                    // M_Kol 8000 adds 20 + 120 = 140, and the 3000 above
                                                                    // Ta 5000 earns no percentage.
                                                                    Porsant = Porsant + Porsant_Ta;
                                                                    // With tiers in ascending order this stop does not
                                                                    // change the result here. The next tier would have
                                                                    // added Round((M_Kol - Ta) × Mg / 100) = Round(0) =
                                                                    // 0.
                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                else
                                                                    if (j5 >= 0)
                                                                {
                                                                    // The first tier above M_Kol adds Round((M_Kol - the
                                                                    // previous Ta) × Mg / 100), its percentage of the part
                                                                    // of that tier M_Kol reaches.
                                                                    Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                    // A negative M_Kol reaches this line on the first
                                                                    // tier and adds a negative share. M_Kol -500 with Mg
                                                                    // 2 adds Round(-10) = -10 to the sum.
                                                                    Porsant = Porsant + Porsant_Ta;
                                                                    // The partial tier is the last one used, so any
                                                                    // tiers above it add nothing for this row.
                                                                    break;
                                                                }
                                                            }
                                                            // Porsant, the total of the whole walk, is added
                                                            // here, not only the last Porsant_Ta.
                                                            mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + Porsant;
                                                            // Both progressive cases end at the same label as
                                                            // the flat ones, so control always returns to the
                                                            // loop over a after each row.
                                                            goto Reshte1;




                                                    }
                                                    // Reached for an unknown
                                                    // TypeMohasebe_DarsadMbg_Porsant under progressive
                                                    // mode. Nothing is added.
                                                    goto Reshte1;


                                            }

                                            // Reached for a TypeMohasebe_SadePelekani_Porsant
                                            // other than "1" or "2". Nothing is added.
                                            goto Reshte1;

                                        // By quantity: the same four calculations, with Tedad as
                                        // the value compared against Az or Ta.
                                        case 2:
                                            // Quantity mode repeats the amount-mode switch. Each
                                            // case reads Tedad where amount mode reads M_Kol,
                                            // except the flat percentage, which still takes its
                                            // percentage of M_Kol.
                                            switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                            {
                                                // Flat mode by quantity. Tiers are still picked
                                                // through Az, now compared with Tedad.
                                                case "1":
                                                    switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                    {
                                                        // Flat fixed sum by quantity. The chosen tier's Mg
                                                        // is added as an amount, whatever the row's M_Kol
                                                        // is.
                                                        case "1":


                                                            // Flat fixed sum by quantity. The highest tier with
                                                            // Az at or below Tedad is found by scanning from the
                                                            // last tier. Tedad 12 with tiers at Az 0, 10 and 50
                                                            // picks the Az 10 tier.
                                                            for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                            {
                                                                // Tedad is parsed as a double, so fractions pass
                                                                // through as they are. Tedad 9.5 with tiers at Az 0
                                                                // and 10 picks the Az 0 tier.
                                                                if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                {



                                                                    // Added once per invoice row, as in the amount mode.
                                                                    mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                    // As in amount mode, only the first tier found from
                                                                    // the top is counted. Lower tiers that also qualify
                                                                    // are skipped.
                                                                    goto Reshte1;



                                                                }

                                                            }
                                                            // Reached when Tedad lies below every Az, for
                                                            // example Tedad 0 with the lowest Az at 1, or when
                                                            // the tier table is empty.
                                                            goto Reshte1;

                                                        // Flat percentage by quantity. The quantity chooses
                                                        // the rate, and the amount receives it.
                                                        case "2":


                                                            // Flat percentage by quantity. Tedad only picks the
                                                            // tier; the percentage is still taken of M_Kol.
                                                            for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                            {
                                                                // Tedad only decides whether a tier applies and
                                                                // which one. M_Kol is read inside the branch, so a
                                                                // row with a qualifying Tedad and M_Kol 0 adds 0.
                                                                if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                {
                                                                    // Tedad 12 selecting a tier with Mg 3, on a row with
                                                                    // M_Kol 40000, adds Round(40000 × 3 / 100) = 1200.
                                                                    Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                    // Each row's share is rounded before it joins the
                                                                    // tbl_FF sum, as in the amount-mode percentage.
                                                                    mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + Porsant_Darsad;


                                                                    goto Reshte1;

                                                                }

                                                            }
                                                            // With no Az at or below Tedad the row adds nothing,
                                                            // however large its M_Kol is.
                                                            goto Reshte1;

                                                    }
                                                    // Reached when the fixed-sum or percentage setting
                                                    // is neither "1" nor "2" under flat quantity mode.
                                                    // The tbl_FF sum is unchanged for this row.
                                                    goto Reshte1;
                                                // Progressive mode by quantity. The walk compares
                                                // Tedad with each Ta in turn.
                                                case "2":

                                                    // Under progressive quantity mode, "1" adds whole Mg
                                                    // values per tier and "2" adds a rounded rate on
                                                    // each tier's width.
                                                    switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                    {
                                                        case "1":
                                                            // Porsant is cleared before the walk because the
                                                            // last progressive case to run, for this type or any
                                                            // other, left its own total in it.
                                                            Porsant = 0;
                                                            // Progressive fixed sum by quantity. Tedad takes the
                                                            // place of M_Kol in the walk, with the same stop on
                                                            // exact equality and the same full Mg for the first
                                                            // tier above Tedad.
                                                            Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                            // This is the amount-mode walk with Tedad in place
                                                            // of M_Kol. Both modes share the one tier table, so
                                                            // in quantity mode the Ta values act as quantity
                                                            // limits.
                                                            for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                            {
                                                                // With tiers (Ta 10, Mg 50) and (Ta 20, Mg 80),
                                                                // Tedad 15 adds 50 + 80 = 130, and Tedad 10 adds 50.
                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                {
                                                                    // Each tier whose Ta is at or below Tedad adds its
                                                                    // full Mg, however many units Tedad lies past it.
                                                                    Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                else
                                                                    if (j5 >= 0)
                                                                {
                                                                    // A Tedad below the first Ta still ends here on tier
                                                                    // 0. Tedad 3 with a first tier (Ta 10, Mg 50) adds
                                                                    // 50.
                                                                    Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                    break;
                                                                }
                                                            }
                                                            // Quantity results go into the same tbl_FF sum that
                                                            // amount results would. The mode comes from the same
                                                            // settings row on every visit, so one call does not
                                                            // mix the two.
                                                            mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + Porsant;
                                                            goto Reshte1;

                                                        // Progressive percentage by quantity. Widths are
                                                        // differences between successive Ta values, so here
                                                        // they count units rather than money.
                                                        case "2":
                                                            Porsant = 0;
                                                            // Progressive percentage by quantity. The walk runs
                                                            // over Tedad, and each tier's share is Round(width × Mg
                                                            // / 100) on its width above the previous Ta, the last one's on the part of Tedad above it. The result is in the units
                                                            // of Ta and does not involve M_Kol.
                                                            Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                            for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                            {
                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                {
                                                                    // With tiers (Ta 10, Mg 50) and (Ta 20, Mg 80),
                                                                    // Tedad 15 adds Round(5) + Round(4) = 9.
                                                                    Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                    // Small widths or small rates can round to nothing.
                                                                    // A first tier (Ta 10, Mg 4) adds Round(0.4) = 0.
                                                                    Porsant = Porsant + Porsant_Ta;
                                                                    // An exact hit on Ta stops the walk. With ascending
                                                                    // tiers the next tier would have added Round(0 × Mg
                                                                    // / 100) = 0, so the result is the same either way.
                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                else
                                                                    if (j5 >= 0)
                                                                {
                                                                    // A Tedad below the first Ta ends here on tier 0.
                                                                    // Tedad 4 with a first tier (Ta 10, Mg 50) adds
                                                                    // Round(4 × 50 / 100) = 2.
                                                                    Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                    Porsant = Porsant + Porsant_Ta;
                                                                    break;
                                                                }
                                                            }
                                                            // The walk's whole total is added to the tbl_FF sum
                                                            // in one step.
                                                            mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + Porsant;
                                                            goto Reshte1;




                                                    }
                                                    // Unknown TypeMohasebe_DarsadMbg_Porsant under
                                                    // progressive quantity mode. Nothing is added.
                                                    goto Reshte1;


                                            }

                                            // Unknown TypeMohasebe_SadePelekani_Porsant under
                                            // quantity mode. Nothing is added.
                                            goto Reshte1;

                                    }
                                    // Reached only when TypeMohasebe_TedMbg_KalaForosh parses to a
                                    // number other than 1 or 2.
                                    goto Reshte1;



                                }
                                else
                                {

                                    // tbl_FBB rows use the same eight calculations as tbl_FF and
                                    // are summed into mbg_Porsant_tbl_FBB_Kala. A change to one
                                    // calculation has to be repeated in every copy, for all four
                                    // types and for both branches on i.
                                    if (dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Type_tbl_F"].ToString() == "tbl_FBB")
                                    {


                                        // Same setting values and fall-through as for tbl_FF: 1
                                        // uses M_Kol, 2 uses Tedad, and anything else adds
                                        // nothing.
                                        switch (int.Parse(dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()))
                                        {
                                            // Amount mode for tbl_FBB. The calculations below
                                            // measure row a by M_Kol, as the tbl_FF ones do.
                                            case 1:
                                                switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                                {
                                                    case "1":
                                                        switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                        {
                                                            // Flat fixed sum by amount for tbl_FBB.
                                                            case "1":


                                                                // Flat fixed sum by amount, with the highest
                                                                // qualifying Az found from the last tier. With tiers
                                                                // (Az 0, Mg 300) and (Az 2000, Mg 900), M_Kol 1999
                                                                // adds 300 and M_Kol 2000 adds 900, because the test
                                                                // includes equality.
                                                                for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                {
                                                                    // Az and M_Kol are both parsed again on each tier
                                                                    // visited, so a table of k tiers can cost up to k
                                                                    // parses of M_Kol for one row.
                                                                    if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                    {
                                                                        // A tbl_FBB row changes only the tbl_FBB sum. The
                                                                        // other three sums are left as they are by this row.
                                                                        mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                        goto Reshte1;

                                                                    }

                                                                }
                                                                // Falling out of the scan means no tier qualified,
                                                                // such as M_Kol 1500 when the lowest Az is 2000.
                                                                goto Reshte1;

                                                            // Flat percentage for tbl_FBB. The tier is picked as
                                                            // in the fixed-sum case, and its Mg is applied as a
                                                            // rate to M_Kol.
                                                            case "2":


                                                                for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                {
                                                                    if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                    {
                                                                        // Round(M_Kol × Mg / 100) with halves to even. M_Kol
                                                                        // 1250 with Mg 2 gives 25, and M_Kol 1225 with Mg 2
                                                                        // gives 24.5, which rounds to 24.
                                                                        Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                        // Porsant_Darsad is overwritten by each row that
                                                                        // reaches this point, so a value from an earlier row
                                                                        // is never added here.
                                                                        mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + Porsant_Darsad;


                                                                        goto Reshte1;

                                                                    }

                                                                }
                                                                goto Reshte1;


                                                        }
                                                        // Reached for a fixed-sum or percentage setting
                                                        // other than "1" or "2" under flat amount mode. The
                                                        // tbl_FBB sum is unchanged.
                                                        goto Reshte1;
                                                    // Progressive amount mode for tbl_FBB. Several tiers
                                                    // can add to one row.
                                                    case "2":

                                                        switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                        {
                                                            case "1":
                                                                Porsant = 0;
                                                                // Progressive fixed sum by amount. With tiers (Ta
                                                                // 500, Mg 40), (Ta 1500, Mg 70) and (Ta 3000, Mg
                                                                // 110), M_Kol 2000 adds 40 + 70 + 110 = 220, because
                                                                // the 3000 tier is the first one above the amount
                                                                // and counts in full.
                                                                Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                                // The walk starts at tier 0 and moves up, which
                                                                // visits the lowest Ta first only when the select
                                                                // returns the tiers in ascending order.
                                                                for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                {
                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                    {
                                                                        Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                        // M_Kol 1500 with the tiers above stops here after
                                                                        // 40 + 70 = 110, without the 3000 tier.
                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                        {
                                                                            break;
                                                                        }
                                                                    }
                                                                    else
                                                                        if (j5 >= 0)
                                                                    {
                                                                        // M_Kol 400 lands here on tier 0 and adds 40,
                                                                        // because 400 is below the first Ta of 500.
                                                                        Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                        break;
                                                                    }
                                                                }
                                                                mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + Porsant;
                                                                goto Reshte1;

                                                            case "2":
                                                                Porsant = 0;
                                                                // Progressive percentage by amount. Each tier share
                                                                // is rounded before it is summed. With tiers (Ta
                                                                // 500, Mg 4) and (Ta 1500, Mg 3), M_Kol 800 adds 20
                                                                // + 9 = 29.
                                                                Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                                for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                {
                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                    {
                                                                        // For M_Kol 1500 with these tiers both are reached
                                                                        // in full: Round(500 × 4 / 100) = 20 and Round(1000
                                                                        // × 3 / 100) = 30, 50 in all.
                                                                        Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                        Porsant = Porsant + Porsant_Ta;
                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                        {
                                                                            break;
                                                                        }
                                                                    }
                                                                    else
                                                                        if (j5 >= 0)
                                                                    {
                                                                        // For M_Kol 800 the second tier adds Round((800 -
                                                                        // 500) × 3 / 100) = 9, the second part of the
                                                                        // example above.
                                                                        Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                        Porsant = Porsant + Porsant_Ta;
                                                                        break;
                                                                    }
                                                                }
                                                                mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + Porsant;
                                                                goto Reshte1;




                                                        }
                                                        // Reached for an unknown fixed-sum or percentage
                                                        // setting under progressive amount mode. This
                                                        // tbl_FBB row adds nothing.
                                                        goto Reshte1;


                                                }

                                                // Reached for an unknown flat or progressive setting
                                                // under amount mode. Nothing is added for this
                                                // tbl_FBB row.
                                                goto Reshte1;

                                            // By quantity for tbl_FBB. Tedad is compared against
                                            // Az or Ta.
                                            case 2:
                                                // Quantity mode for tbl_FBB. The same two switches
                                                // follow, with Tedad as the measured value.
                                                switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                                {
                                                    case "1":
                                                        switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                        {
                                                            case "1":


                                                                for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                {
                                                                    // A first tier at Az 0 matches even Tedad 0, because
                                                                    // the test is at-or-below. If the first Az is 1,
                                                                    // Tedad 0 adds nothing.
                                                                    if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                    {



                                                                        mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                        goto Reshte1;



                                                                    }

                                                                }
                                                                goto Reshte1;

                                                            case "2":


                                                                for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                {
                                                                    if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                    {
                                                                        // Tedad only selects the tier. Mg 1.5 on a row with
                                                                        // M_Kol 9000 adds Round(135) = 135.
                                                                        Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                        mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + Porsant_Darsad;


                                                                        goto Reshte1;

                                                                    }

                                                                }
                                                                // No tier has Az at or below Tedad, so the row's
                                                                // M_Kol earns no percentage.
                                                                goto Reshte1;


                                                        }
                                                        // Unknown fixed-sum or percentage setting under flat
                                                        // quantity mode. The tbl_FBB sum is unchanged.
                                                        goto Reshte1;
                                                    // Progressive quantity mode for tbl_FBB.
                                                    case "2":

                                                        switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                        {
                                                            case "1":
                                                                Porsant = 0;
                                                                // With tiers (Ta 5, Mg 10) and (Ta 10, Mg 20), Tedad
                                                                // 5 adds 10, Tedad 7 adds 30, and Tedad 10 also adds
                                                                // 30, stopping on the equal Ta.
                                                                Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                                for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                {
                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                    {
                                                                        Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                        {
                                                                            break;
                                                                        }
                                                                    }
                                                                    else
                                                                        if (j5 >= 0)
                                                                    {
                                                                        // Tedad 3 with the tiers above lands here on tier 0
                                                                        // and adds the full 10.
                                                                        Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                        break;
                                                                    }
                                                                }
                                                                mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + Porsant;
                                                                goto Reshte1;

                                                            case "2":
                                                                Porsant = 0;
                                                                // With tiers (Ta 5, Mg 10) and (Ta 10, Mg 20), Tedad
                                                                // 7 adds Round(0.5) + Round(0.4) = 0 + 0 = 0, since
                                                                // 0.5 rounds to the even 0.
                                                                Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                                for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                {
                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                    {
                                                                        // Tedad 12 reaches both tiers in full: Round(0.5) +
                                                                        // Round(1) = 0 + 1 = 1. The 2 units above Ta 10 earn
                                                                        // nothing.
                                                                        Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                        Porsant = Porsant + Porsant_Ta;
                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                        {
                                                                            break;
                                                                        }
                                                                    }
                                                                    else
                                                                        if (j5 >= 0)
                                                                    {
                                                                        // Tedad 7 reaches this line on the second tier with
                                                                        // (7 - 5) × 20 / 100 = 0.4, which rounds to 0.
                                                                        Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                        Porsant = Porsant + Porsant_Ta;
                                                                        break;
                                                                    }
                                                                }
                                                                mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + Porsant;
                                                                goto Reshte1;




                                                        }
                                                        // Unknown fixed-sum or percentage setting under
                                                        // progressive quantity mode. Nothing is added.
                                                        goto Reshte1;


                                                }

                                                // Unknown flat or progressive setting under quantity
                                                // mode. No tbl_FBB amount is added for this row.
                                                goto Reshte1;

                                        }
                                        // Reached only when TypeMohasebe_TedMbg_KalaForosh is
                                        // neither 1 nor 2. The tbl_FBB sum is unchanged.
                                        goto Reshte1;



                                    }
                                    else
                                    {
                                        // tbl_FF_KHed rows are summed into
                                        // mbg_Porsant_tbl_FF_KHed_Kala with the same calculations.
                                        if (dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Type_tbl_F"].ToString() == "tbl_FF_KHed")
                                        {


                                            // tbl_FF_KHed rows take the same amount or quantity
                                            // switch. 1 and 2 are handled, any other whole number
                                            // adds nothing, and text that int.Parse cannot read
                                            // throws into the catch.
                                            switch (int.Parse(dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()))
                                            {
                                                // Amount mode for tbl_FF_KHed. M_Kol of row a is the
                                                // measured value in all four calculations below.
                                                case 1:
                                                    switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                                    {
                                                        // Flat mode. One tier per row, found as the highest
                                                        // Az at or below M_Kol.
                                                        case "1":
                                                            switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                            {
                                                                case "1":


                                                                    // Flat fixed sum by amount. An amount below every
                                                                    // Az, such as a negative M_Kol, adds nothing here.
                                                                    for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                    {
                                                                        // An M_Kol equal to an Az qualifies, since the test
                                                                        // includes equality. M_Kol 2000 with a tier at Az
                                                                        // 2000 picks that tier.
                                                                        if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                        {
                                                                            // The tier's Mg is added as it stands. In this case
                                                                            // Mg is a fixed sum, and M_Kol only chose the tier.
                                                                            mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                            goto Reshte1;

                                                                        }

                                                                    }
                                                                    // No qualifying tier. The tbl_FF_KHed sum is
                                                                    // unchanged for this row.
                                                                    goto Reshte1;

                                                                // Flat percentage. The chosen tier's Mg becomes a
                                                                // rate on the whole M_Kol.
                                                                case "2":


                                                                    for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                    {
                                                                        if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                        {
                                                                            // Halves to even only matter at exactly .5. M_Kol
                                                                            // 999 with Mg 10 gives 99.9, which rounds to 100.
                                                                            Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                            // Shares are rounded per row. Ten rows of M_Kol 105
                                                                            // at Mg 10 add ten times Round(10.5) = 10, 100 in
                                                                            // all, not 105.
                                                                            mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + Porsant_Darsad;


                                                                            goto Reshte1;

                                                                        }

                                                                    }
                                                                    goto Reshte1;


                                                            }
                                                            // Reached for an unknown fixed-sum or percentage
                                                            // setting under flat amount mode.
                                                            goto Reshte1;
                                                        // Progressive amount mode for tbl_FF_KHed.
                                                        case "2":

                                                            switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                            {
                                                                case "1":
                                                                    Porsant = 0;
                                                                    // Progressive fixed sum by amount. An M_Kol equal to
                                                                    // the last Ta stops there, and an M_Kol above the
                                                                    // last Ta ends when the tiers run out. Either way
                                                                    // every tier's Mg is added.
                                                                    Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                                    // Starting from tier 0, each tier's Ta is compared
                                                                    // with M_Kol until one lies above it, M_Kol equals
                                                                    // it, or the tiers run out.
                                                                    for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                    {
                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                        {
                                                                            // Each tier reached adds its full Mg. With tiers (Ta
                                                                            // 100, Mg 5) and (Ta 200, Mg 7), M_Kol 250 adds 5 +
                                                                            // 7 = 12 and stops when the tiers run out.
                                                                            Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                            {
                                                                                break;
                                                                            }
                                                                        }
                                                                        else
                                                                            if (j5 >= 0)
                                                                        {
                                                                            // M_Kol 150 with the same tiers reaches this line on
                                                                            // the second tier and adds 5 + 7 = 12 as well, the
                                                                            // same as M_Kol 250.
                                                                            Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                            break;
                                                                        }
                                                                    }
                                                                    // The walk's total is added once to the tbl_FF_KHed
                                                                    // sum.
                                                                    mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + Porsant;
                                                                    goto Reshte1;

                                                                case "2":
                                                                    Porsant = 0;
                                                                    // Per-tier rounding can drop halves. A first tier (Ta
                                                                    // 1050, Mg 1) contributes Round(10.5) = 10.
                                                                    Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                                    for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                    {
                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                        {
                                                                            // A tier that is reached contributes its full width.
                                                                            // With tiers (Ta 1050, Mg 1) and (Ta 2050, Mg 2),
                                                                            // M_Kol 2050 adds Round(10.5) + Round(20) = 10 + 20
                                                                            // = 30.
                                                                            Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                            Porsant = Porsant + Porsant_Ta;
                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                            {
                                                                                break;
                                                                            }
                                                                        }
                                                                        else
                                                                            if (j5 >= 0)
                                                                        {
                                                                            // M_Kol 1550 with those tiers adds 10 on tier 0, and
                                                                            // here Round((1550 - 1050) × 2 / 100) = 10 on tier
                                                                            // 1, 20 in all.
                                                                            Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                            Porsant = Porsant + Porsant_Ta;
                                                                            break;
                                                                        }
                                                                    }
                                                                    // The separately rounded tier shares reach the
                                                                    // tbl_FF_KHed sum as one total.
                                                                    mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + Porsant;
                                                                    goto Reshte1;




                                                            }
                                                            // Unknown fixed-sum or percentage setting under
                                                            // progressive amount mode.
                                                            goto Reshte1;


                                                    }

                                                    // Unknown flat or progressive setting under amount
                                                    // mode. The tbl_FF_KHed sum is unchanged.
                                                    goto Reshte1;

                                                // By quantity for tbl_FF_KHed.
                                                case 2:
                                                    // Quantity mode for tbl_FF_KHed. The flat or
                                                    // progressive switch comes again, with Tedad as the
                                                    // measured value.
                                                    switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                                    {
                                                        case "1":
                                                            switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                            {
                                                                case "1":


                                                                    // The scan runs from the last tier down and stops at
                                                                    // the first hit, as in every flat case.
                                                                    for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                    {
                                                                        // Flat fixed sum picked by Tedad, with the highest
                                                                        // Az at or below it scanned from the last tier.
                                                                        if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                        {



                                                                            // Mg is added as a fixed sum, whatever the distance
                                                                            // between Tedad and Az.
                                                                            mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                            goto Reshte1;



                                                                        }

                                                                    }
                                                                    // Reached when Tedad is below every Az or there are
                                                                    // no tiers.
                                                                    goto Reshte1;

                                                                case "2":


                                                                    for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                    {
                                                                        if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                        {
                                                                            // Tedad picks the tier and M_Kol supplies the amount
                                                                            // the percentage is taken of.
                                                                            Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                            // The rounded percentage of M_Kol joins the
                                                                            // tbl_FF_KHed sum.
                                                                            mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + Porsant_Darsad;


                                                                            goto Reshte1;

                                                                        }

                                                                    }
                                                                    // No tier qualified by quantity, so M_Kol earns
                                                                    // nothing here.
                                                                    goto Reshte1;


                                                            }
                                                            // Unknown fixed-sum or percentage setting under flat
                                                            // quantity mode.
                                                            goto Reshte1;
                                                        // Progressive quantity mode for tbl_FF_KHed.
                                                        case "2":

                                                            switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                            {
                                                                case "1":
                                                                    Porsant = 0;
                                                                    // Progressive fixed sum over Tedad, with the same
                                                                    // exact-equality stop as the amount mode.
                                                                    Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                                    for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                    {
                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                        {
                                                                            // With tiers (Ta 2, Mg 15) and (Ta 6, Mg 25), Tedad
                                                                            // 2 stops on the equal Ta after 15, and Tedad 4 adds
                                                                            // 15 + 25 = 40.
                                                                            Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                            {
                                                                                break;
                                                                            }
                                                                        }
                                                                        else
                                                                            if (j5 >= 0)
                                                                        {
                                                                            // Tedad 1 with those tiers lands here on tier 0 and
                                                                            // adds 15.
                                                                            Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                            break;
                                                                        }
                                                                    }
                                                                    // The walk's total joins the tbl_FF_KHed sum.
                                                                    mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + Porsant;
                                                                    goto Reshte1;

                                                                case "2":
                                                                    Porsant = 0;
                                                                    // Progressive percentage over Tedad. Each share
                                                                    // comes from the tier's width above the previous Ta (the last one's from the part of Tedad above it), not from M_Kol.
                                                                    Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                                    for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                    {
                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                        {
                                                                            // With tiers (Ta 20, Mg 10) and (Ta 50, Mg 20),
                                                                            // Tedad 50 adds Round(2) + Round(6) = 8.
                                                                            Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                            Porsant = Porsant + Porsant_Ta;
                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                            {
                                                                                break;
                                                                            }
                                                                        }
                                                                        else
                                                                            if (j5 >= 0)
                                                                        {
                                                                            // Tedad 35 with those tiers adds 2 on tier 0, and
                                                                            // here Round((35 - 20) × 20 / 100) = 3, 5 in all.
                                                                            Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                            Porsant = Porsant + Porsant_Ta;
                                                                            break;
                                                                        }
                                                                    }
                                                                    mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + Porsant;
                                                                    goto Reshte1;




                                                            }
                                                            // Unknown fixed-sum or percentage setting under
                                                            // progressive quantity mode.
                                                            goto Reshte1;


                                                    }

                                                    // Unknown flat or progressive setting under quantity
                                                    // mode. Nothing is added.
                                                    goto Reshte1;

                                            }
                                            // Unknown TypeMohasebe_TedMbg_KalaForosh. The
                                            // tbl_FF_KHed sum is unchanged.
                                            goto Reshte1;



                                        }
                                        else
                                        {
                                            // tbl_FFB_KHed rows are summed into
                                            // mbg_Porsant_tbl_FFB_KHed_Kala. A type other than the
                                            // four names compared here leaves every sum unchanged
                                            // for this row.
                                            if (dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Type_tbl_F"].ToString() == "tbl_FFB_KHed")
                                            {


                                                // The same amount or quantity switch for
                                                // tbl_FFB_KHed. int.Parse here also throws on a
                                                // setting written with decimals, such as 1.0.
                                                switch (int.Parse(dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()))
                                                {
                                                    // Amount mode for tbl_FFB_KHed.
                                                    case 1:
                                                        switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                                        {
                                                            case "1":
                                                                switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                                {
                                                                    case "1":


                                                                        // Flat fixed sum by amount. Only one tier's Mg is
                                                                        // added per row, however many tiers qualify.
                                                                        for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                        {
                                                                            // The scan from the last tier down picks (Az 500, Mg
                                                                            // 30) for M_Kol 800 when the tiers are (Az 0, Mg
                                                                            // 10), (Az 500, Mg 30) and (Az 1000, Mg 60).
                                                                            if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                            {
                                                                                // Only this row's chosen Mg is added. M_Kol 800 adds
                                                                                // 30, whatever the marketer's other rows earn.
                                                                                mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                                goto Reshte1;

                                                                            }

                                                                        }
                                                                        goto Reshte1;

                                                                    // Flat percentage for tbl_FFB_KHed.
                                                                    case "2":


                                                                        for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                        {
                                                                            if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                            {
                                                                                // Mg percent of M_Kol, rounded with halves to even.
                                                                                Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                                // M_Kol 800 on a chosen tier with Mg 3 adds
                                                                                // Round(24) = 24.
                                                                                mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + Porsant_Darsad;


                                                                                goto Reshte1;

                                                                            }

                                                                        }
                                                                        goto Reshte1;


                                                                }
                                                                // Unknown fixed-sum or percentage setting under flat
                                                                // amount mode.
                                                                goto Reshte1;
                                                            // Progressive amount mode for tbl_FFB_KHed.
                                                            case "2":

                                                                switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                                {
                                                                    case "1":
                                                                        Porsant = 0;
                                                                        // Progressive fixed sum by amount. Mg of every tier
                                                                        // up to M_Kol, plus the full Mg of the first tier
                                                                        // above it.
                                                                        Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                                        for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                        {
                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                            {
                                                                                // With tiers (Ta 500, Mg 30) and (Ta 1000, Mg 60),
                                                                                // M_Kol 800 adds 30 here on tier 0 and then 60 in
                                                                                // the else on tier 1, 90 in all.
                                                                                Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                                {
                                                                                    break;
                                                                                }
                                                                            }
                                                                            else
                                                                                if (j5 >= 0)
                                                                            {
                                                                                // M_Kol 0 still lands here on tier 0 and adds 30
                                                                                // when the first Ta is 500.
                                                                                Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                                break;
                                                                            }
                                                                        }
                                                                        // The walk's total is added once to the tbl_FFB_KHed
                                                                        // sum.
                                                                        mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + Porsant;
                                                                        goto Reshte1;

                                                                    case "2":
                                                                        Porsant = 0;
                                                                        // Progressive percentage by amount. Round((Ta - previous Ta) × Mg /
                                                                        // 100) for each tier passed, Round((M_Kol - previous Ta) × Mg / 100) for the last.
                                                                        Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                                        for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                        {
                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                            {
                                                                                // With tiers (Ta 500, Mg 3) and (Ta 1000, Mg 6),
                                                                                // M_Kol 1000 adds Round(15) + Round(30) = 45 and
                                                                                // stops on the equal Ta.
                                                                                Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                                Porsant = Porsant + Porsant_Ta;
                                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                                {
                                                                                    break;
                                                                                }
                                                                            }
                                                                            else
                                                                                if (j5 >= 0)
                                                                            {
                                                                                // M_Kol 700 with those tiers adds 15 on tier 0, and
                                                                                // here Round(200 × 6 / 100) = 12, 27 in all.
                                                                                Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                                Porsant = Porsant + Porsant_Ta;
                                                                                break;
                                                                            }
                                                                        }
                                                                        mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + Porsant;
                                                                        goto Reshte1;




                                                                }
                                                                // Unknown fixed-sum or percentage setting under
                                                                // progressive amount mode.
                                                                goto Reshte1;


                                                        }

                                                        // Unknown flat or progressive setting under amount
                                                        // mode. Nothing is added.
                                                        goto Reshte1;

                                                    // By quantity for tbl_FFB_KHed.
                                                    case 2:
                                                        // Quantity mode for tbl_FFB_KHed.
                                                        switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                                        {
                                                            case "1":
                                                                switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                                {
                                                                    case "1":


                                                                        for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                        {
                                                                            // Flat fixed sum chosen by Tedad.
                                                                            if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                            {



                                                                                // With tiers (Az 0, Mg 10) and (Az 5, Mg 20), Tedad
                                                                                // 4 adds 10 and Tedad 5 adds 20.
                                                                                mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                                goto Reshte1;



                                                                            }

                                                                        }
                                                                        goto Reshte1;

                                                                    case "2":


                                                                        for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                        {
                                                                            if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                            {
                                                                                // Tier chosen by Tedad, percentage taken of M_Kol.
                                                                                Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                                // Tedad picks a tier with Mg 2, and M_Kol 1250 then
                                                                                // adds Round(25) = 25.
                                                                                mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + Porsant_Darsad;


                                                                                goto Reshte1;

                                                                            }

                                                                        }
                                                                        goto Reshte1;


                                                                }
                                                                // Unknown fixed-sum or percentage setting under flat
                                                                // quantity mode.
                                                                goto Reshte1;
                                                            // Progressive quantity mode for tbl_FFB_KHed.
                                                            case "2":

                                                                switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                                {
                                                                    case "1":
                                                                        Porsant = 0;
                                                                        // Progressive fixed sum over Tedad.
                                                                        Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                                        for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                        {
                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                            {
                                                                                // With tiers (Ta 3, Mg 5) and (Ta 8, Mg 9), Tedad 3
                                                                                // adds 5 and stops, and Tedad 9 adds 5 + 9 = 14
                                                                                // after both tiers.
                                                                                Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                                {
                                                                                    break;
                                                                                }
                                                                            }
                                                                            else
                                                                                if (j5 >= 0)
                                                                            {
                                                                                // Tedad 4 with those tiers ends here on tier 1 with
                                                                                // 5 + 9 = 14, the same as Tedad 9.
                                                                                Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                                break;
                                                                            }
                                                                        }
                                                                        // The walk's total joins the tbl_FFB_KHed sum.
                                                                        mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + Porsant;
                                                                        goto Reshte1;

                                                                    case "2":
                                                                        Porsant = 0;
                                                                        // Progressive percentage over Tedad, with shares
                                                                        // taken from each tier's width above the previous Ta, the last one's from the part of the value reached above it.
                                                                        Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                                        for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                        {
                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                            {
                                                                                // With tiers (Ta 100, Mg 1) and (Ta 300, Mg 2),
                                                                                // Tedad 300 adds Round(1) + Round(4) = 5.
                                                                                Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                                Porsant = Porsant + Porsant_Ta;
                                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                                {
                                                                                    break;
                                                                                }
                                                                            }
                                                                            else
                                                                                if (j5 >= 0)
                                                                            {
                                                                                // Tedad 200 with those tiers adds 1 on tier 0, and
                                                                                // here Round(100 × 2 / 100) = 2, 3 in all.
                                                                                Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                                Porsant = Porsant + Porsant_Ta;
                                                                                break;
                                                                            }
                                                                        }
                                                                        // The walk's total joins the tbl_FFB_KHed sum.
                                                                        mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + Porsant;
                                                                        goto Reshte1;




                                                                }
                                                                // Unknown fixed-sum or percentage setting under
                                                                // progressive quantity mode.
                                                                goto Reshte1;


                                                        }

                                                        // Unknown flat or progressive setting under quantity
                                                        // mode. Nothing is added.
                                                        goto Reshte1;

                                                }
                                                // Unknown TypeMohasebe_TedMbg_KalaForosh. The
                                                // tbl_FFB_KHed sum is unchanged.
                                                goto Reshte1;



                                            }

                                        }
                                    }
                                }


                            }

                        }
                        else
                        {
                            // A row a of another marketer adds nothing, as in pass 0.
                            if (long.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[i]["ID_tbl_Bzy"].ToString()) != long.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["ID_tbl_Bzy"].ToString()))
                            {

                            }


                            else
                            {
                                // The calculations from here on repeat the pass-0 ones for each
                                // type, base and mode. Only the test that leads into this branch
                                // differs.
                                if (dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Type_tbl_F"].ToString() == "tbl_FF")
                                {
                                    // 1 uses M_Kol, 2 uses Tedad, and anything else adds nothing,
                                    // as in pass 0.
                                    switch (int.Parse(dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()))
                                    {
                                        // Both branches on i sum the same rows with the same
                                        // formulas, so every pass for a marketer writes the same
                                        // value. If the two branches ever differed, the grid would
                                        // show whichever pass for that marketer ran last, and for
                                        // a marketer with any row after row 0 that is a pass
                                        // through this branch.
                                        case 1:
                                            // Flat or progressive switch for tbl_FF in later
                                            // passes.
                                            switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                            {
                                                case "1":
                                                    switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                    {
                                                        case "1":


                                                            // Flat fixed sum by amount. The last tier whose Az
                                                            // is at or below M_Kol wins, scanned from the end.
                                                            for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                            {
                                                                // M_Kol 5000 with tiers at Az 0, 1000 and 5000 picks
                                                                // the Az 5000 tier here, since equality qualifies.
                                                                if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                {
                                                                    // Mg is added once for each of the marketer's tbl_FF
                                                                    // rows that qualifies.
                                                                    mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                    goto Reshte1;

                                                                }

                                                            }
                                                            // No tier with Az at or below M_Kol, so this row
                                                            // adds nothing.
                                                            goto Reshte1;

                                                        // Flat percentage for tbl_FF in later passes.
                                                        case "2":


                                                            for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                            {
                                                                if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                {
                                                                    // Mg percent of M_Kol, with halves rounded to even.
                                                                    Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                    // M_Kol 1230 at Mg 5 gives 61.5, which rounds to 62,
                                                                    // the even neighbour.
                                                                    mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + Porsant_Darsad;


                                                                    goto Reshte1;

                                                                }

                                                            }
                                                            goto Reshte1;

                                                    }
                                                    // Unknown fixed-sum or percentage setting under flat
                                                    // amount mode.
                                                    goto Reshte1;
                                                // Progressive amount mode for tbl_FF in later
                                                // passes.
                                                case "2":

                                                    switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                    {
                                                        case "1":
                                                            // Progressive fixed sum by amount. Porsant is
                                                            // cleared because every other branch shares it.
                                                            Porsant = 0;
                                                            Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                            for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                            {
                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                {
                                                                    // With tiers (Ta 1000, Mg 100) and (Ta 5000, Mg
                                                                    // 300), M_Kol 5000 adds 100 + 300 = 400 and stops on
                                                                    // the equal Ta.
                                                                    Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                else
                                                                    if (j5 >= 0)
                                                                {
                                                                    // M_Kol 999 lands here on tier 0 and adds 100.
                                                                    Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                    break;
                                                                }
                                                            }
                                                            // The walk's total joins the tbl_FF sum.
                                                            mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + Porsant;
                                                            goto Reshte1;

                                                        case "2":
                                                            Porsant = 0;
                                                            // Progressive percentage by amount. Each tier adds
                                                            // Round((Ta - previous Ta) × Mg / 100), and the first tier above
                                                            // M_Kol adds its share of the part of M_Kol above the previous Ta.
                                                            Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                            for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                            {
                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                {
                                                                    // With tiers (Ta 2000, Mg 1) and (Ta 4000, Mg 2),
                                                                    // M_Kol 4000 adds Round(20) + Round(40) = 60 and
                                                                    // stops on the equal Ta.
                                                                    Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                    Porsant = Porsant + Porsant_Ta;
                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                else
                                                                    if (j5 >= 0)
                                                                {
                                                                    // M_Kol 3000 with those tiers adds 20 on tier 0, and
                                                                    // here Round(1000 × 2 / 100) = 20, 40 in all.
                                                                    Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                    Porsant = Porsant + Porsant_Ta;
                                                                    break;
                                                                }
                                                            }
                                                            mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + Porsant;
                                                            goto Reshte1;




                                                    }
                                                    // Unknown fixed-sum or percentage setting under
                                                    // progressive amount mode.
                                                    goto Reshte1;


                                            }

                                            // Unknown flat or progressive setting under amount
                                            // mode. The tbl_FF sum is unchanged.
                                            goto Reshte1;

                                        // By quantity in later passes.
                                        case 2:
                                            // Quantity mode for tbl_FF in later passes.
                                            switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                            {
                                                case "1":
                                                    switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                    {
                                                        case "1":
                                                            // Flat fixed sum chosen by Tedad.
                                                            for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                            {
                                                                // Tedad 50 with tiers at Az 0, 10 and 50 picks the
                                                                // Az 50 tier.
                                                                if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                {

                                                                    // The chosen tier's Mg is added as a fixed sum.
                                                                    mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                    goto Reshte1;



                                                                }

                                                            }
                                                            goto Reshte1;

                                                        case "2":
                                                            for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                            {
                                                                if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                {
                                                                    // Tedad picks the tier and M_Kol supplies the
                                                                    // percentage base.
                                                                    Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                    // Tedad picking a tier with Mg 4, on a row with
                                                                    // M_Kol 12000, adds Round(480) = 480.
                                                                    mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + Porsant_Darsad;

                                                                    goto Reshte1;

                                                                }

                                                            }
                                                            goto Reshte1;

                                                    }
                                                    // Unknown fixed-sum or percentage setting under flat
                                                    // quantity mode.
                                                    goto Reshte1;
                                                // Progressive quantity mode for tbl_FF in later
                                                // passes.
                                                case "2":

                                                    switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                    {
                                                        case "1":
                                                            Porsant = 0;
                                                            // Progressive fixed sum over Tedad.
                                                            Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                            for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                            {
                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                {
                                                                    // With tiers (Ta 10, Mg 50) and (Ta 20, Mg 80),
                                                                    // Tedad 20 adds 50 + 80 = 130 and stops, and Tedad
                                                                    // 25 adds the same 130 after both tiers.
                                                                    Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                else
                                                                    if (j5 >= 0)
                                                                {
                                                                    // Tedad 0, or any Tedad below 10, lands here on tier
                                                                    // 0 and adds 50.
                                                                    Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                    break;
                                                                }
                                                            }
                                                            // The walk's total joins the tbl_FF sum.
                                                            mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + Porsant;
                                                            goto Reshte1;

                                                        case "2":
                                                            Porsant = 0;
                                                            // Progressive percentage over Tedad, with shares
                                                            // taken from each tier's width above the previous Ta, the last one's from the part of the value reached above it.
                                                            Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                            for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                            {
                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                {
                                                                    // With tiers (Ta 10, Mg 50) and (Ta 20, Mg 80),
                                                                    // Tedad 20 adds Round(5) + Round(8) = 13.
                                                                    Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                    Porsant = Porsant + Porsant_Ta;
                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                else
                                                                    if (j5 >= 0)
                                                                {
                                                                    // Tedad 12 with those tiers adds 5 on tier 0, and
                                                                    // here Round(2 × 80 / 100) = Round(1.6) = 2, 7 in
                                                                    // all.
                                                                    Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                    Porsant = Porsant + Porsant_Ta;
                                                                    break;
                                                                }
                                                            }
                                                            mbg_Porsant_tbl_ff_Kala = mbg_Porsant_tbl_ff_Kala + Porsant;

                                                            goto Reshte1;




                                                    }
                                                    // Unknown fixed-sum or percentage setting under
                                                    // progressive quantity mode.
                                                    goto Reshte1;


                                            }

                                            // Unknown flat or progressive setting under quantity
                                            // mode.
                                            goto Reshte1;

                                    }
                                    // Unknown TypeMohasebe_TedMbg_KalaForosh. The tbl_FF sum is
                                    // unchanged.
                                    goto Reshte1;



                                }
                                else
                                {

                                    // tbl_FBB in later passes, summed into
                                    // mbg_Porsant_tbl_FBB_Kala.
                                    if (dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Type_tbl_F"].ToString() == "tbl_FBB")
                                    {


                                        // Amount or quantity switch for tbl_FBB in later passes.
                                        switch (int.Parse(dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()))
                                        {
                                            case 1:
                                                switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                                {
                                                    case "1":
                                                        switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                        {
                                                            case "1":


                                                                // Flat fixed sum by amount, scanned from the last
                                                                // tier.
                                                                for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                {
                                                                    // A negative M_Kol, with the lowest Az at 0, finds
                                                                    // no tier and adds nothing.
                                                                    if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                    {
                                                                        mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                        goto Reshte1;

                                                                    }

                                                                }
                                                                // No qualifying tier, so the tbl_FBB sum is
                                                                // unchanged for this row.
                                                                goto Reshte1;

                                                            case "2":


                                                                for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                {
                                                                    if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                    {
                                                                        // Mg percent of M_Kol, rounded with halves to even.
                                                                        Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                        // M_Kol 4550 at Mg 1 gives 45.5, which rounds to the
                                                                        // even 46.
                                                                        mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + Porsant_Darsad;


                                                                        goto Reshte1;

                                                                    }

                                                                }
                                                                goto Reshte1;


                                                        }
                                                        // Unknown fixed-sum or percentage setting under flat
                                                        // amount mode.
                                                        goto Reshte1;
                                                    case "2":

                                                        switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                        {
                                                            case "1":
                                                                Porsant = 0;
                                                                // Progressive fixed sum by amount, with the walk
                                                                // stopping on an exact Ta match.
                                                                Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                                for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                {
                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                    {
                                                                        // With tiers (Ta 500, Mg 40), (Ta 1500, Mg 70) and
                                                                        // (Ta 3000, Mg 110), M_Kol 3500 adds 40 + 70 + 110 =
                                                                        // 220 when the tiers run out, the same as M_Kol
                                                                        // 2000.
                                                                        Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                        {
                                                                            break;
                                                                        }
                                                                    }
                                                                    else
                                                                        if (j5 >= 0)
                                                                    {
                                                                        // M_Kol 600 with those tiers ends here on tier 1
                                                                        // with 40 + 70 = 110.
                                                                        Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                        break;
                                                                    }
                                                                }
                                                                // The walk's total joins the tbl_FBB sum.
                                                                mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + Porsant;
                                                                goto Reshte1;

                                                            case "2":
                                                                Porsant = 0;
                                                                // Progressive percentage by amount, with each tier's
                                                                // share rounded before summing.
                                                                Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                                for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                {
                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                    {
                                                                        // With tiers (Ta 500, Mg 4) and (Ta 1500, Mg 3),
                                                                        // M_Kol 2500 adds 20 + 30 = 50, and the 1000 above
                                                                        // Ta 1500 adds nothing.
                                                                        Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                        Porsant = Porsant + Porsant_Ta;
                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                        {
                                                                            break;
                                                                        }
                                                                    }
                                                                    else
                                                                        if (j5 >= 0)
                                                                    {
                                                                        // M_Kol 1000 with those tiers adds 20 on tier 0, and
                                                                        // here Round(500 × 3 / 100) = 15, 35 in all.
                                                                        Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                        Porsant = Porsant + Porsant_Ta;
                                                                        break;
                                                                    }
                                                                }
                                                                mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + Porsant;
                                                                goto Reshte1;




                                                        }
                                                        // Unknown fixed-sum or percentage setting under
                                                        // progressive amount mode.
                                                        goto Reshte1;


                                                }

                                                // Unknown flat or progressive setting under amount
                                                // mode.
                                                goto Reshte1;

                                            // By quantity for tbl_FBB in later passes.
                                            case 2:
                                                // Quantity mode for tbl_FBB in later passes.
                                                switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                                {
                                                    case "1":
                                                        switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                        {
                                                            case "1":
                                                                // Flat fixed sum chosen by Tedad.
                                                                for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                {
                                                                    // Tedad 10 with tiers at Az 0 and 10 picks the Az 10
                                                                    // tier.
                                                                    if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                    {

                                                                        mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                        goto Reshte1;



                                                                    }

                                                                }
                                                                goto Reshte1;

                                                            case "2":
                                                                for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                {
                                                                    if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                    {
                                                                        // Tier chosen by Tedad, percentage taken of M_Kol.
                                                                        Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                        // A tier with Mg 2.5 chosen by Tedad, on a row with
                                                                        // M_Kol 300, gives 7.5, which rounds to the even 8.
                                                                        mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + Porsant_Darsad;
                                                                        goto Reshte1;

                                                                    }

                                                                }
                                                                goto Reshte1;

                                                        }
                                                        // Unknown fixed-sum or percentage setting under flat
                                                        // quantity mode.
                                                        goto Reshte1;
                                                    case "2":

                                                        switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                        {
                                                            case "1":
                                                                Porsant = 0;
                                                                // Progressive fixed sum over Tedad.
                                                                Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                                for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                {
                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                    {
                                                                        // With tiers (Ta 5, Mg 10) and (Ta 10, Mg 20), Tedad
                                                                        // 15 adds 10 + 20 = 30 when the tiers run out.
                                                                        Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                        {
                                                                            break;
                                                                        }
                                                                    }
                                                                    else
                                                                        if (j5 >= 0)
                                                                    {
                                                                        // Tedad 2 ends here on tier 0 and adds 10.
                                                                        Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                        break;
                                                                    }
                                                                }
                                                                mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + Porsant;
                                                                goto Reshte1;

                                                            case "2":
                                                                Porsant = 0;
                                                                // Progressive percentage over Tedad.
                                                                Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                                for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                {
                                                                    if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                    {
                                                                        // With tiers (Ta 50, Mg 2) and (Ta 100, Mg 4), Tedad
                                                                        // 100 adds Round(1) + Round(2) = 3.
                                                                        Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                        Porsant = Porsant + Porsant_Ta;
                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                        {
                                                                            break;
                                                                        }
                                                                    }
                                                                    else
                                                                        if (j5 >= 0)
                                                                    {
                                                                        // Tedad 75 with those tiers adds 1 on tier 0, and
                                                                        // here Round(25 × 4 / 100) = 1, 2 in all.
                                                                        Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                        Porsant = Porsant + Porsant_Ta;
                                                                        break;
                                                                    }
                                                                }
                                                                mbg_Porsant_tbl_FBB_Kala = mbg_Porsant_tbl_FBB_Kala + Porsant;
                                                                goto Reshte1;




                                                        }
                                                        // Unknown fixed-sum or percentage setting under
                                                        // progressive quantity mode.
                                                        goto Reshte1;


                                                }

                                                // Unknown flat or progressive setting under quantity
                                                // mode.
                                                goto Reshte1;

                                        }
                                        // Reached only when the amount or quantity setting parses
                                        // to a number other than 1 or 2. The tbl_FBB sum is
                                        // unchanged.
                                        goto Reshte1;



                                    }
                                    else
                                    {
                                        // tbl_FF_KHed in later passes, summed into
                                        // mbg_Porsant_tbl_FF_KHed_Kala.
                                        if (dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Type_tbl_F"].ToString() == "tbl_FF_KHed")
                                        {


                                            // Amount or quantity switch for tbl_FF_KHed in later
                                            // passes.
                                            switch (int.Parse(dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()))
                                            {
                                                case 1:
                                                    switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                                    {
                                                        case "1":
                                                            switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                            {
                                                                case "1":


                                                                    // Flat fixed sum by amount.
                                                                    for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                    {
                                                                        // M_Kol 999.99 does not qualify for a tier at Az
                                                                        // 1000. The comparison is made on the parsed
                                                                        // doubles, with no rounding first.
                                                                        if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                        {
                                                                            mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                            goto Reshte1;

                                                                        }

                                                                    }
                                                                    goto Reshte1;

                                                                case "2":


                                                                    for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                    {
                                                                        if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                        {
                                                                            // Mg percent of M_Kol, with halves rounded to even.
                                                                            Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                            // M_Kol 2050 at Mg 1 gives 20.5, which rounds to the
                                                                            // even 20.
                                                                            mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + Porsant_Darsad;


                                                                            goto Reshte1;

                                                                        }

                                                                    }
                                                                    goto Reshte1;


                                                            }
                                                            // Unknown fixed-sum or percentage setting under flat
                                                            // amount mode.
                                                            goto Reshte1;
                                                        case "2":

                                                            switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                            {
                                                                case "1":
                                                                    Porsant = 0;
                                                                    // Progressive fixed sum by amount.
                                                                    Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                                    for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                    {
                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                        {
                                                                            // With tiers (Ta 100, Mg 5) and (Ta 200, Mg 7),
                                                                            // M_Kol 200 adds 5 + 7 = 12 and stops on the equal
                                                                            // Ta.
                                                                            Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                            {
                                                                                break;
                                                                            }
                                                                        }
                                                                        else
                                                                            if (j5 >= 0)
                                                                        {
                                                                            // M_Kol 50 ends here on tier 0 and adds 5.
                                                                            Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                            break;
                                                                        }
                                                                    }
                                                                    mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + Porsant;
                                                                    goto Reshte1;

                                                                case "2":
                                                                    Porsant = 0;
                                                                    // Progressive percentage by amount, with shares
                                                                    // taken from each tier's width above the previous Ta, the last one's from the part of the value reached above it.
                                                                    Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                                    for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                    {
                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                        {
                                                                            // With tiers (Ta 100, Mg 5) and (Ta 200, Mg 7),
                                                                            // M_Kol 300 adds Round(5) + Round(7) = 12, and the
                                                                            // 100 above Ta 200 adds nothing.
                                                                            Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                            Porsant = Porsant + Porsant_Ta;
                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                            {
                                                                                break;
                                                                            }
                                                                        }
                                                                        else
                                                                            if (j5 >= 0)
                                                                        {
                                                                            // M_Kol 130 with those tiers adds 5 on tier 0, and
                                                                            // here Round(30 × 7 / 100) = Round(2.1) = 2, 7 in
                                                                            // all.
                                                                            Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                            Porsant = Porsant + Porsant_Ta;
                                                                            break;
                                                                        }
                                                                    }
                                                                    mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + Porsant;
                                                                    goto Reshte1;




                                                            }
                                                            // Unknown fixed-sum or percentage setting under
                                                            // progressive amount mode.
                                                            goto Reshte1;


                                                    }

                                                    // Unknown flat or progressive setting under amount
                                                    // mode.
                                                    goto Reshte1;

                                                // By quantity for tbl_FF_KHed in later passes.
                                                case 2:
                                                    // Quantity mode for tbl_FF_KHed in later passes.
                                                    switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                                    {
                                                        case "1":
                                                            switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                            {
                                                                case "1":


                                                                    // Flat fixed sum chosen by Tedad.
                                                                    for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                    {
                                                                        // Tedad 1 qualifies when the lowest Az is 0, and
                                                                        // finds no tier when the lowest Az is 2.
                                                                        if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                        {



                                                                            mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                            goto Reshte1;



                                                                        }

                                                                    }
                                                                    goto Reshte1;

                                                                case "2":


                                                                    for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                    {
                                                                        if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                        {
                                                                            // Tier chosen by Tedad, percentage taken of M_Kol.
                                                                            Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                            // Tedad picking a tier with Mg 10, on a row with
                                                                            // M_Kol 55, gives 5.5, which rounds to the even 6.
                                                                            mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + Porsant_Darsad;


                                                                            goto Reshte1;

                                                                        }

                                                                    }
                                                                    goto Reshte1;


                                                            }
                                                            // Unknown fixed-sum or percentage setting under flat
                                                            // quantity mode.
                                                            goto Reshte1;
                                                        case "2":

                                                            switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                            {
                                                                case "1":
                                                                    Porsant = 0;
                                                                    // Progressive fixed sum over Tedad.
                                                                    Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                                    for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                    {
                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                        {
                                                                            // With tiers (Ta 2, Mg 15) and (Ta 6, Mg 25), Tedad
                                                                            // 6 adds 15 + 25 = 40 and stops on the equal Ta.
                                                                            Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                            {
                                                                                break;
                                                                            }
                                                                        }
                                                                        else
                                                                            if (j5 >= 0)
                                                                        {
                                                                            // Tedad 0 ends here on tier 0 and adds 15.
                                                                            Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                            break;
                                                                        }
                                                                    }
                                                                    mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + Porsant;
                                                                    goto Reshte1;

                                                                case "2":
                                                                    Porsant = 0;
                                                                    // Progressive percentage over Tedad.
                                                                    Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                                    for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                    {
                                                                        if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                        {
                                                                            // With tiers (Ta 20, Mg 10) and (Ta 50, Mg 20),
                                                                            // Tedad 60 adds Round(2) + Round(6) = 8, and the 10
                                                                            // above Ta 50 adds nothing.
                                                                            Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                            Porsant = Porsant + Porsant_Ta;
                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                            {
                                                                                break;
                                                                            }
                                                                        }
                                                                        else
                                                                            if (j5 >= 0)
                                                                        {
                                                                            // Tedad 30 with those tiers adds 2 on tier 0, and
                                                                            // here Round(10 × 20 / 100) = 2, 4 in all.
                                                                            Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                            Porsant = Porsant + Porsant_Ta;
                                                                            break;
                                                                        }
                                                                    }
                                                                    mbg_Porsant_tbl_FF_KHed_Kala = mbg_Porsant_tbl_FF_KHed_Kala + Porsant;
                                                                    goto Reshte1;




                                                            }
                                                            // Unknown fixed-sum or percentage setting under
                                                            // progressive quantity mode.
                                                            goto Reshte1;


                                                    }

                                                    // Unknown flat or progressive setting under quantity
                                                    // mode.
                                                    goto Reshte1;

                                            }
                                            // Reached only when the amount or quantity setting
                                            // parses to a number other than 1 or 2. The
                                            // tbl_FF_KHed sum is unchanged.
                                            goto Reshte1;



                                        }
                                        else
                                        {
                                            // tbl_FFB_KHed in later passes, summed into
                                            // mbg_Porsant_tbl_FFB_KHed_Kala.
                                            if (dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Type_tbl_F"].ToString() == "tbl_FFB_KHed")
                                            {


                                                // Amount or quantity switch for tbl_FFB_KHed in
                                                // later passes.
                                                switch (int.Parse(dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()))
                                                {
                                                    case 1:
                                                        switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                                        {
                                                            case "1":
                                                                switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                                {
                                                                    case "1":


                                                                        // Flat fixed sum by amount.
                                                                        for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                        {
                                                                            // With tiers (Az 0, Mg 10), (Az 500, Mg 30) and (Az
                                                                            // 1000, Mg 60), M_Kol 1000 picks the last tier and
                                                                            // adds 60.
                                                                            if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                            {
                                                                                mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                                goto Reshte1;

                                                                            }

                                                                        }
                                                                        goto Reshte1;

                                                                    case "2":


                                                                        for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                        {
                                                                            if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()))
                                                                            {
                                                                                // Mg percent of M_Kol, with halves rounded to even.
                                                                                Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                                // M_Kol 650 at Mg 3 gives 19.5, which rounds to the
                                                                                // even 20.
                                                                                mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + Porsant_Darsad;


                                                                                goto Reshte1;

                                                                            }

                                                                        }
                                                                        goto Reshte1;


                                                                }
                                                                // Unknown fixed-sum or percentage setting under flat
                                                                // amount mode.
                                                                goto Reshte1;
                                                            case "2":

                                                                switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                                {
                                                                    case "1":
                                                                        Porsant = 0;
                                                                        // Progressive fixed sum by amount.
                                                                        Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                                        for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                        {
                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                            {
                                                                                // With tiers (Ta 500, Mg 30) and (Ta 1000, Mg 60),
                                                                                // M_Kol 500 adds 30 and stops, and M_Kol 1200 adds
                                                                                // 30 + 60 = 90.
                                                                                Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                                {
                                                                                    break;
                                                                                }
                                                                            }
                                                                            else
                                                                                if (j5 >= 0)
                                                                            {
                                                                                // M_Kol 501 ends here on tier 1 with 30 + 60 = 90,
                                                                                // the same as M_Kol 1200.
                                                                                Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                                break;
                                                                            }
                                                                        }
                                                                        mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + Porsant;
                                                                        goto Reshte1;

                                                                    case "2":
                                                                        Porsant = 0;
                                                                        // Progressive percentage by amount.
                                                                        Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString());

                                                                        for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                        {
                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                            {
                                                                                // With tiers (Ta 500, Mg 3) and (Ta 1000, Mg 6),
                                                                                // M_Kol 1500 adds Round(15) + Round(30) = 45, and
                                                                                // the 500 above Ta 1000 adds nothing.
                                                                                Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                                Porsant = Porsant + Porsant_Ta;
                                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                                {
                                                                                    break;
                                                                                }
                                                                            }
                                                                            else
                                                                                if (j5 >= 0)
                                                                            {
                                                                                // M_Kol 250 ends here on tier 0 with Round(250 × 3 /
                                                                                // 100) = Round(7.5) = 8.
                                                                                Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                                Porsant = Porsant + Porsant_Ta;
                                                                                break;
                                                                            }
                                                                        }
                                                                        mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + Porsant;
                                                                        goto Reshte1;




                                                                }
                                                                // Unknown fixed-sum or percentage setting under
                                                                // progressive amount mode.
                                                                goto Reshte1;


                                                        }

                                                        // Unknown flat or progressive setting under amount
                                                        // mode.
                                                        goto Reshte1;

                                                    // By quantity for tbl_FFB_KHed in later passes.
                                                    case 2:
                                                        // Quantity mode for tbl_FFB_KHed in later passes.
                                                        switch (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString())
                                                        {
                                                            case "1":
                                                                switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                                {
                                                                    case "1":
                                                                        // Flat fixed sum chosen by Tedad.
                                                                        for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                        {
                                                                            if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                            {

                                                                                // With tiers (Az 0, Mg 10) and (Az 5, Mg 20), Tedad
                                                                                // 7 adds 20.
                                                                                mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                                goto Reshte1;



                                                                            }

                                                                        }
                                                                        goto Reshte1;

                                                                    case "2":
                                                                        for (long j5 = dtAglm_Porsant.Rows.Count - 1; j5 >= 0; j5 = j5 - 1)
                                                                        {
                                                                            if (double.Parse(dtAglm_Porsant.Rows[(int)j5]["Az"].ToString()) <= double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString()))
                                                                            {
                                                                                // Tier chosen by Tedad, percentage taken of M_Kol.
                                                                                Porsant_Darsad = Math.Round(double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["M_Kol"].ToString()) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);

                                                                                // Tedad picking a tier with Mg 1, on a row with
                                                                                // M_Kol 1650, gives 16.5, which rounds to the even
                                                                                // 16.
                                                                                mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + Porsant_Darsad;


                                                                                goto Reshte1;

                                                                            }

                                                                        }
                                                                        goto Reshte1;


                                                                }
                                                                // Unknown fixed-sum or percentage setting under flat
                                                                // quantity mode.
                                                                goto Reshte1;
                                                            case "2":

                                                                switch (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString())
                                                                {
                                                                    case "1":
                                                                        Porsant = 0;
                                                                        // Progressive fixed sum over Tedad.
                                                                        Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                                        for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                        {
                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                            {
                                                                                // With tiers (Ta 3, Mg 5) and (Ta 8, Mg 9), Tedad 8
                                                                                // adds 5 + 9 = 14 and stops on the equal Ta.
                                                                                Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());

                                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                                {
                                                                                    break;
                                                                                }
                                                                            }
                                                                            else
                                                                                if (j5 >= 0)
                                                                            {
                                                                                // Tedad 1 ends here on tier 0 and adds 5.
                                                                                Porsant = Porsant + double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString());
                                                                                break;
                                                                            }
                                                                        }
                                                                        mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + Porsant;
                                                                        goto Reshte1;

                                                                    case "2":
                                                                        Porsant = 0;
                                                                        // Progressive percentage over Tedad.
                                                                        Porsant_TaThis_jam_k = double.Parse(dtAll_Factor_Any_Kala_Khedmat.Rows[a]["Tedad"].ToString());

                                                                        for (long j5 = 0; j5 <= dtAglm_Porsant.Rows.Count - 1; j5++)
                                                                        {
                                                                            if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) >= 0)
                                                                            {
                                                                                // With tiers (Ta 100, Mg 1) and (Ta 300, Mg 2),
                                                                                // Tedad 500 adds Round(1) + Round(4) = 5, and the
                                                                                // 200 above Ta 300 adds nothing.
                                                                                Porsant_Ta = Math.Round((double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                                Porsant = Porsant + Porsant_Ta;
                                                                                if (Porsant_TaThis_jam_k - double.Parse(dtAglm_Porsant.Rows[(int)j5]["Ta"].ToString()) == 0)
                                                                                {
                                                                                    break;
                                                                                }
                                                                            }
                                                                            else
                                                                                if (j5 >= 0)
                                                                            {
                                                                                // Tedad 50 ends here on tier 0 with Round(50 × 1 /
                                                                                // 100) = Round(0.5) = 0.
                                                                                Porsant_Ta = Math.Round((Porsant_TaThis_jam_k - (j5 > 0 ? double.Parse(dtAglm_Porsant.Rows[(int)j5 - 1]["Ta"].ToString()) : 0)) * double.Parse(dtAglm_Porsant.Rows[(int)j5]["Mg"].ToString()) / 100);
                                                                                Porsant = Porsant + Porsant_Ta;
                                                                                break;
                                                                            }
                                                                        }
                                                                        mbg_Porsant_tbl_FFB_KHed_Kala = mbg_Porsant_tbl_FFB_KHed_Kala + Porsant;
                                                                        goto Reshte1;




                                                                }
                                                                // Unknown fixed-sum or percentage setting under
                                                                // progressive quantity mode.
                                                                goto Reshte1;


                                                        }

                                                        // Unknown flat or progressive setting under quantity
                                                        // mode.
                                                        goto Reshte1;

                                                }
                                                // Reached only when the amount or quantity setting
                                                // parses to a number other than 1 or 2. The
                                                // tbl_FFB_KHed sum is unchanged.
                                                goto Reshte1;



                                            }

                                        }
                                    }
                                }



                            }
                        }



                    // Every goto Reshte1 lands here. The label has to stay inside the body of the
                    // loop over a, because that placement is what turns each goto into a continue
                    // for that loop.
                    Reshte1:
                        continue;

                    }



                    // Write-back. The grid row is found by matching ID_tbl_Bzy3, as text, against
                    // row i's ID.
                    for (int a = 0; a < dgBazaryab_Aglm_Moh_Porsant.Rows.Count; a++)
                    {
                        // No break follows a match, so every grid row that carries this ID is
                        // written. The rows this method adds are one per ID, so in practice one
                        // row changes. A grid row with an empty ID cell makes Value.ToString()
                        // throw here and stops the calculation.
                        if (dgBazaryab_Aglm_Moh_Porsant["ID_tbl_Bzy3", a].Value.ToString() == dtAll_Factor_Any_Kala_Khedmat.Rows[i]["ID_tbl_Bzy"].ToString())
                        {
                            // Only the column matching row i's own Type_tbl_F is set. The other
                            // three columns of that grid row keep what they held. Each value is
                            // the text of a double formatted in the current culture.
                            if (dtAll_Factor_Any_Kala_Khedmat.Rows[i]["Type_tbl_F"].ToString() == "tbl_FF")
                            {
                                // Every pass for the same marketer computes the same sum, so
                                // repeated writes leave the same text. A marketer with no tbl_FF
                                // rows never reaches this line, and the column keeps "0" for a row
                                // added in this call, or the earlier value for a row left from a
                                // previous call.
                                dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF", a].Value = mbg_Porsant_tbl_ff_Kala.ToString();
                            }
                            // These tests are separate ifs, not else-ifs. A row has one
                            // Type_tbl_F, so at most one of them is true for row i.
                            if (dtAll_Factor_Any_Kala_Khedmat.Rows[i]["Type_tbl_F"].ToString() == "tbl_FBB")
                            {
                                // The tbl_FBB sum of row i's marketer, formatted by
                                // double.ToString in the current culture.
                                dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FBB", a].Value = mbg_Porsant_tbl_FBB_Kala.ToString();
                            }
                            // A row whose type matches none of the four names writes nothing in
                            // its pass, and its marketer's grid row stays as it was.
                            if (dtAll_Factor_Any_Kala_Khedmat.Rows[i]["Type_tbl_F"].ToString() == "tbl_FF_KHed")
                            {
                                // The tbl_FF_KHed sum of row i's marketer goes into its own column
                                // and does not affect the other three.
                                dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF_KHed", a].Value = mbg_Porsant_tbl_FF_KHed_Kala.ToString();
                            }
                            if (dtAll_Factor_Any_Kala_Khedmat.Rows[i]["Type_tbl_F"].ToString() == "tbl_FFB_KHed")
                            {
                                // The tbl_FFB_KHed column is the last of the four the label totals
                                // read.
                                dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FFB_KHed", a].Value = mbg_Porsant_tbl_FFB_KHed_Kala.ToString();
                            }
                        }


                    }

                    
                }

                // The totals add up every grid row, including rows left from earlier calls.
                if (dgBazaryab_Aglm_Moh_Porsant.Rows.Count > 0)
                {
                    // double.Parse reads text that double.ToString wrote, both in the current
                    // culture, so the values round-trip. A cell whose Value is null throws here.
                    // Labels set before that point keep their new totals, and the rest stay "0".
                    Lbl_Mbg_Porsant_tbl_FF.Text = dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Mbg_Porsant_tbl_FF"].Value.ToString())).ToString();
                    // Each Sum visits every grid row, so a marketer with no tbl_FBB rows adds its
                    // "0", or the value left from an earlier call.
                    Lbl_Mbg_Porsant_tbl_FBB.Text = dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Mbg_Porsant_tbl_FBB"].Value.ToString())).ToString();
                    // A cell whose text double.Parse cannot read throws here, and this label and
                    // the next one stay at "0".
                    Lbl_Mbg_Porsant_tbl_FF_KHed.Text = dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Mbg_Porsant_tbl_FF_KHed"].Value.ToString())).ToString();
                    // This last total is written only if the three totals before it succeeded.
                    Lbl_Mbg_Porsant_tbl_FFB_KHed.Text = dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Mbg_Porsant_tbl_FFB_KHed"].Value.ToString())).ToString();

                }
            }
            catch (Exception ex)
            {
                // Only the message is shown and the exception is not rethrown, so the caller
                // cannot tell that the calculation stopped part way.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }



    }











}
