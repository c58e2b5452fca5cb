/*
 * Works out sales commission per agent from a table of invoice rows and shows it in the grid
 * dgBazaryab_Aglm_Moh_Porsant and four total labels, one per invoice type. It first makes sure
 * every agent in the input has one grid row, then loads one bracket table from tbl_Aglm_Porsant
 * for the commission setting held in the form's dtPorsant1. It then prices each invoice row on its
 * own under the scheme chosen by three settings in dtPorsant1 and adds the result to the grid
 * column for that row's invoice type. Last, it sums each column into a label. The grid is never
 * cleared here, so amounts build up across calls on top of whatever rows it already holds.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Forosh_Bzy;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;

namespace EvlaLix.Forosh_Bzy
{
    public partial class frmPorsantBzy : Form
    {
        /// <summary>
        /// Fills one grid row per agent and works out commission for each row of the table passed
        /// in. Each row must have ID_tbl_Bzy, Name_Bzy, Type_tbl_F and M_Kol. Any parse failure or
        /// missing row ends up in the catch below, which can leave the grid half filled.
        /// </summary>
        void All_Factor_Not_Kala_Khedmat(DataTable dtAll_Factor_Not_Kala_Khedmat)
        {
            // The whole body sits in one try, so a missing column, a null cell or text that will
            // not parse jumps straight to the catch. Grid rows added and cell amounts written
            // before that point stay as they are.
            try
            {
                // Holds one invoice row's commission under the scheme in use. The tiered branches
                // set it to zero before walking the brackets. The simple percentage branches
                // overwrite it instead of adding to it, so they need no reset.
                double d_Mbg_kol = 0;
                // The invoice total, parsed once per row and read by the two tiered schemes only.
                // The simple schemes parse M_Kol again from the row each time they compare.
                double M_Kol = 0;
                // One bracket's rounded share in the tiered percentage scheme. It is added to
                // d_Mbg_kol right after it is worked out.
                double m_Fazel = 0;
                // One accumulator per invoice type. All four are cleared at the end of each
                // invoice row, and a row only ever adds to the one for its own type, so at most
                // one of them is non-zero when the grid is updated.
                double Mbg_Porsant_tbl_FF = 0, Mbg_Porsant_tbl_FBB = 0, Mbg_Porsant_tbl_FF_KHed = 0, Mbg_Porsant_tbl_FFB_KHed = 0;
                // Labels are set to zero first so that an empty table or an early exception shows
                // zero instead of the previous run's totals.
                Lbl_Mbg_Porsant_tbl_FF.Text = "0";
                Lbl_Mbg_Porsant_tbl_FBB.Text = "0";
                Lbl_Mbg_Porsant_tbl_FF_KHed.Text = "0";
                Lbl_Mbg_Porsant_tbl_FFB_KHed.Text = "0";
                // With no rows the grid is left as it is, and the totals below come from whatever
                // rows it already holds.
                if (dtAll_Factor_Not_Kala_Khedmat.Rows.Count > 0)
                {
                    // Grouping by agent with Count() >= 1 keeps every row. Duplicate agents are
                    // dropped by the ID check in the loop below, not here.
                    var Distinct_Bazaryab = dtAll_Factor_Not_Kala_Khedmat.AsEnumerable()
                                                                                          .GroupBy(x => x["ID_tbl_Bzy"])
                                                                                          .Where(x => x.Count() >= 1)
                                                                                          .SelectMany(x => x.ToList()).CopyToDataTable();

                    // Adds a grid row the first time an agent's ID is seen. An agent that appears
                    // on several invoice rows gets one grid row. Example: input IDs 7, 7, 9 add a
                    // row for 7, skip the second 7 and then add 9. CopyToDataTable above throws on
                    // an empty sequence, and the row count check before it prevents that.
                    for (int i = 0; i < Distinct_Bazaryab.Rows.Count; i++)
                    {
                        // With an empty grid there is nothing to compare against, so the first
                        // agent is added straight away.
                        if (dgBazaryab_Aglm_Moh_Porsant.Rows.Count <= 0)
                        {
                            // New rows start all four amount cells at "0", so the totals below can
                            // parse every cell even for types an agent never had.
                            dgBazaryab_Aglm_Moh_Porsant.Rows.Add(Distinct_Bazaryab.Rows[i]["Name_Bzy"].ToString(),
                                                                 Distinct_Bazaryab.Rows[i]["ID_tbl_Bzy"].ToString(), "0", "0", "0", "0");
                        }
                        else
                        {
                            // Set when any grid row, old or new, already holds this agent's ID.
                            bool Is_exist_Row = false;
                            for (int j = 0; j < dgBazaryab_Aglm_Moh_Porsant.Rows.Count; j++)
                            {
                                // Matches on the ID text. A grid row with an empty ID cell would
                                // throw here.
                                if (dgBazaryab_Aglm_Moh_Porsant["ID_tbl_Bzy3", j].Value.ToString() == Distinct_Bazaryab.Rows[i]["ID_tbl_Bzy"].ToString())
                                {
                                    Is_exist_Row = true;
                                    break;
                                }
                            }
                            // The grid is scanned again for every input row, so rows added earlier
                            // in this same loop are found too. That is what keeps repeated IDs
                            // within one call down to one grid row.
                            if (Is_exist_Row == false)
                            {
                                dgBazaryab_Aglm_Moh_Porsant.Rows.Add(Distinct_Bazaryab.Rows[i]["Name_Bzy"].ToString(),
                                                                     Distinct_Bazaryab.Rows[i]["ID_tbl_Bzy"].ToString(), "0", "0", "0", "0");
                            }
                        }
                    }
                }


                // This empty table is replaced at once by the query result. The ID is parsed to
                // int before it goes into the SQL text, so a non-numeric ID throws a
                // FormatException before any query runs. Az is read only by the simple schemes, Ta
                // only by the tiered ones, and Mg by both. The query has no ORDER BY, so the
                // schemes see the brackets in whatever order the select returns them.
                var dt = new DataTable();
                // The bracket table is read once and reused for every invoice row and every
                // invoice type. dtPorsant1 must already hold at least one row, or this line throws
                // and the catch handles it.
                dt = Porsant_Class.select("select Az,Ta,Mg from tbl_Aglm_Porsant where ID_tbl_Porsant=" + int.Parse(dtPorsant1.Rows[0]["ID_tbl_Porsant"].ToString()));
                // The counter i is not declared in this method, so it is a member of the form,
                // separate from the local i of the loop above. Each invoice row is priced on its
                // own and then added into the grid. A Type_tbl_F outside the four handled here
                // adds nothing, and the grid update below writes to no column for it.
                for (i = 0; i < dtAll_Factor_Not_Kala_Khedmat.Rows.Count; i++)
                {
                    // Type_tbl_F is compared as exact, case-sensitive text against the four type
                    // names.
                    if (dtAll_Factor_Not_Kala_Khedmat.Rows[i]["Type_tbl_F"].ToString() == "tbl_FF")
                    {
                        // Only setting 1 is handled. Any other value skips the row, so it adds no
                        // commission.
                        switch (int.Parse(dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()))
                        {
                            // Inside case 1, TypeMohasebe_SadePelekani_Porsant picks single
                            // bracket (1) or a walk over all brackets (2).
                            // TypeMohasebe_DarsadMbg_Porsant picks Mg as a fixed amount (1) or as
                            // a percentage (2). These two are compared as text, so values such as
                            // " 1" or "01" match neither and the row adds nothing. The outer
                            // switch value is parsed with int.Parse, so there a bad value throws.
                            case 1:
                                #region TedMbgKalaForosh
                                // The checks for 1 and 2 are two separate ifs rather than if/else.
                                // A value other than "1" or "2" falls through both.
                                if (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString() == "1")
                                {
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "1")
                                    {
                                        // Simple fixed amount: scans from the last bracket back
                                        // and takes the first one whose Az is at or below the
                                        // sale. This picks the right bracket only if the rows come
                                        // back in ascending Az order. A sale below every Az adds
                                        // nothing.
                                        for (int x = dt.Rows.Count - 1; x >= 0; x--)
                                        {
                                            // An Az equal to the sale counts as reached. Example:
                                            // Az 0/1000/5000 with Mg 10/20/30 and M_Kol 3000. The
                                            // scan checks 5000 first and fails, then matches 1000
                                            // and adds 20.
                                            if (double.Parse(dt.Rows[x]["Az"].ToString()) <= double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString()))
                                            {
                                                // Mg is added as it stands, with no rounding and no
                                                // link to the size of the sale beyond picking the
                                                // bracket.
                                                Mbg_Porsant_tbl_FF += double.Parse(dt.Rows[x]["Mg"].ToString());
                                                break;
                                            }
                                        }
                                    }
                                    #region DarsadMbg_Porsant
                                    // A separate if from the fixed-amount check. Since the setting
                                    // is one string, at most one of the two runs.
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "2")
                                    {
                                        // Simple percentage: the whole sale is multiplied by the
                                        // matched bracket's rate. Example: M_Kol 1,250,000 at Mg 3
                                        // gives 37,500. Math.Round rounds halves to the even
                                        // number, so 12.5 becomes 12.
                                        for (int x = dt.Rows.Count - 1; x >= 0; x--)
                                        {
                                            // The bracket is chosen the same way as in the
                                            // fixed-amount branch above, by the highest matching
                                            // Az met when scanning backward.
                                            if (double.Parse(dt.Rows[x]["Az"].ToString()) <= double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString()))
                                            {
                                                // Rounding is applied once to the whole product, not
                                                // to parts of it.
                                                d_Mbg_kol = Math.Round(double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString()) * double.Parse(dt.Rows[x]["Mg"].ToString()) / 100);
                                                Mbg_Porsant_tbl_FF += d_Mbg_kol;
                                                break;
                                            }
                                        }
                                    }
                                    #endregion DarsadMbg_Porsant
                                }
                                // The tiered schemes read Ta and ignore Az. They assume the rows
                                // come back in ascending Ta order, since each bracket is judged
                                // only against the sale and not against the other brackets.
                                if (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString() == "2")
                                {
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "1")
                                    {
                                        // Reset for each invoice row so that brackets from the
                                        // previous row are not carried over.
                                        d_Mbg_kol = 0;
                                        // Parsed once here and reused for every bracket comparison
                                        // in the walk below.
                                        M_Kol = double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString());
                                        // Tiered fixed amount: walks the brackets in row order and
                                        // adds each bracket's Mg while the sale covers that
                                        // bracket's Ta. Once the sale falls short of a Ta, that
                                        // bracket's Mg is still added and the walk stops. Example:
                                        // Ta 100/200/300 with Mg 5/7/9 and M_Kol 150 gives 5 + 7 =
                                        // 12. M_Kol 200 stops on the exact match with 12. M_Kol
                                        // 400 runs past every bracket and gives 21.
                                        for (int x = 0; x < dt.Rows.Count; x++)
                                        {
                                            // Subtracting and testing against zero is the same as
                                            // asking whether M_Kol is at least this bracket's Ta.
                                            if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) >= 0)
                                            {
                                                d_Mbg_kol += double.Parse(dt.Rows[x]["Mg"].ToString());
                                                // Stopping on an exact match matters: without this
                                                // break the next bracket would be reached, fail the
                                                // test above and add its Mg through the else branch.
                                                if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) == 0)
                                                {
                                                    break;
                                                }
                                            }
                                            else if (x >= 0)
                                            {
                                                // The x >= 0 test always holds inside this loop, so
                                                // this branch runs whenever the sale is below the
                                                // current Ta. A sale below the first Ta still earns
                                                // that first bracket's Mg. Example: M_Kol 50 with
                                                // the first Ta 100 at Mg 5 gives 5.
                                                d_Mbg_kol += double.Parse(dt.Rows[x]["Mg"].ToString());
                                                break;
                                            }
                                        }
                                        // With no brackets at all the loop does not run and this
                                        // adds zero.
                                        Mbg_Porsant_tbl_FF += d_Mbg_kol;
                                    }
                                    #region DarsadMbg_Porsant
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "2")
                                    {

                                        // Reset so that bracket shares from the previous invoice
                                        // row are not carried over.
                                        d_Mbg_kol = 0;
                                        M_Kol = double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString());
                                        // Tiered percentage: each bracket the sale passes adds Round((Ta - previous Ta) * Mg /
                                        // 100), a percentage of the bracket's own width, and the
                                        // bracket it stops in adds Round((M_Kol - previous Ta) * Mg / 100). Example: Ta 100 at 10 and Ta 200 at 5
                                        // with M_Kol 150 gives 10 + 2 = 12 (2.5 rounds to the
                                        // even 2).
                                        for (int x = 0; x < dt.Rows.Count; x++)
                                        {
                                            // Each bracket's width is its Ta minus the previous
                                            // row's Ta, and the first bracket starts at 0. The
                                            // result only makes sense when Ta rises from row to
                                            // row.
                                            if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) >= 0)
                                            {
                                                // Rounding happens on each bracket's share and not
                                                // on the total, so the sum can differ from rounding
                                                // the exact amount once. Example: a first bracket Ta
                                                // 100 at Mg 10 gives Round(100 * 10 / 100) = 10.
                                                m_Fazel = Math.Round((double.Parse(dt.Rows[x]["Ta"].ToString()) - (x > 0 ? double.Parse(dt.Rows[x - 1]["Ta"].ToString()) : 0)) * double.Parse(dt.Rows[x]["Mg"].ToString()) / 100);
                                                d_Mbg_kol += m_Fazel;
                                                // On an exact match the last full bracket has
                                                // already been counted, so the walk ends with no
                                                // partial share.
                                                if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) == 0)
                                                {
                                                    break;
                                                }
                                            }
                                            else if (x >= 0)
                                            {
                                                // The partial bracket only charges the part of the
                                                // sale above the previous Ta. Example: M_Kol 50 with
                                                // the first Ta 100 at Mg 10 gives Round(50 * 10 /
                                                // 100) = 5.
                                                m_Fazel = Math.Round((M_Kol - (x > 0 ? double.Parse(dt.Rows[x - 1]["Ta"].ToString()) : 0)) * double.Parse(dt.Rows[x]["Mg"].ToString()) / 100);
                                                d_Mbg_kol += m_Fazel;
                                                break;
                                            }
                                        }
                                        // A sale above the highest Ta finishes the loop with every
                                        // full bracket counted and nothing for the part above the
                                        // last Ta. Example: Ta 100 at 10 and Ta 200 at 5 with
                                        // M_Kol 400 gives 10 + 5 = 15.
                                        Mbg_Porsant_tbl_FF += d_Mbg_kol;
                                    }
                                    #endregion DarsadMbg_Porsant
                                }
                                #endregion TedMbgKalaForosh
                                // The switch has no default, so any other value of
                                // TypeMohasebe_TedMbg_KalaForosh leaves the row at zero.
                                break;
                        }
                    }
                    else if (dtAll_Factor_Not_Kala_Khedmat.Rows[i]["Type_tbl_F"].ToString() == "tbl_FBB")
                    {
                        // Same four schemes, same settings and same bracket table as the tbl_FF
                        // branch; only the accumulator differs, here Mbg_Porsant_tbl_FBB. A change
                        // to how any scheme works has to be repeated in all four branches, or the
                        // invoice types will be priced differently.
                        switch (int.Parse(dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()))
                        {
                            case 1:
                                #region TedMbgKalaForosh
                                #region TypeMohasebe_SadePelekani_Porsant
                                if (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString() == "1")
                                {
                                    #region TypeMohasebe_DarsadMbg_Porsant
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "1")
                                    {
                                        for (int x = dt.Rows.Count - 1; x >= 0; x--)
                                        {
                                            if (double.Parse(dt.Rows[x]["Az"].ToString()) <= double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString()))
                                            {
                                                Mbg_Porsant_tbl_FBB += double.Parse(dt.Rows[x]["Mg"].ToString());
                                                break;
                                            }
                                        }
                                    }
                                    #endregion TypeMohasebe_DarsadMbg_Porsant
                                    #region TypeMohasebe_DarsadMbg_Porsant
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "2")
                                    {
                                        for (int x = dt.Rows.Count - 1; x >= 0; x--)
                                        {
                                            if (double.Parse(dt.Rows[x]["Az"].ToString()) <= double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString()))
                                            {
                                                // Overwrites d_Mbg_kol, so whatever the previous row
                                                // left in it does not matter here.
                                                d_Mbg_kol = Math.Round(double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString()) * double.Parse(dt.Rows[x]["Mg"].ToString()) / 100);
                                                Mbg_Porsant_tbl_FBB += d_Mbg_kol;
                                                break;
                                            }
                                        }
                                    }
                                    #endregion TypeMohasebe_DarsadMbg_Porsant
                                }
                                #endregion TypeMohasebe_SadePelekani_Porsant
                                #region TypeMohasebe_SadePelekani_Porsant
                                if (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString() == "2")
                                {
                                    #region TypeMohasebe_DarsadMbg_Porsant
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "1")
                                    {
                                        // Reset per invoice row before the walk adds bracket
                                        // amounts.
                                        d_Mbg_kol = 0;
                                        M_Kol = double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString());
                                        for (int x = 0; x < dt.Rows.Count; x++)
                                        {
                                            if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) >= 0)
                                            {
                                                d_Mbg_kol += double.Parse(dt.Rows[x]["Mg"].ToString());
                                                if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) == 0)
                                                {
                                                    break;
                                                }
                                            }
                                            else if (x >= 0)
                                            {
                                                d_Mbg_kol += double.Parse(dt.Rows[x]["Mg"].ToString());
                                                break;
                                            }
                                        }
                                        // The walk result for this one row is added to the FBB
                                        // accumulator, which is cleared again after the grid
                                        // update.
                                        Mbg_Porsant_tbl_FBB += d_Mbg_kol;
                                    }
                                    #endregion TypeMohasebe_DarsadMbg_Porsant
                                    #region TypeMohasebe_DarsadMbg_Porsant
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "2")
                                    {

                                        d_Mbg_kol = 0;
                                        M_Kol = double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString());
                                        for (int x = 0; x < dt.Rows.Count; x++)
                                        {
                                            if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) >= 0)
                                            {
                                                // Same per-bracket width and rounding as the tbl_FF
                                                // tiered percentage walk.
                                                m_Fazel = Math.Round((double.Parse(dt.Rows[x]["Ta"].ToString()) - (x > 0 ? double.Parse(dt.Rows[x - 1]["Ta"].ToString()) : 0)) * double.Parse(dt.Rows[x]["Mg"].ToString()) / 100);
                                                d_Mbg_kol += m_Fazel;
                                                if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) == 0)
                                                {
                                                    break;
                                                }
                                            }
                                            else if (x >= 0)
                                            {
                                                m_Fazel = Math.Round((M_Kol - (x > 0 ? double.Parse(dt.Rows[x - 1]["Ta"].ToString()) : 0)) * double.Parse(dt.Rows[x]["Mg"].ToString()) / 100);
                                                d_Mbg_kol += m_Fazel;
                                                break;
                                            }
                                        }
                                        // Adds this row's tiered percentage total to the FBB
                                        // accumulator only.
                                        Mbg_Porsant_tbl_FBB += d_Mbg_kol;
                                    }
                                    #endregion TypeMohasebe_DarsadMbg_Porsant
                                }
                                #endregion TypeMohasebe_SadePelekani_Porsant
                                #endregion TedMbgKalaForosh
                                break;
                        }
                    }
                    else if (dtAll_Factor_Not_Kala_Khedmat.Rows[i]["Type_tbl_F"].ToString() == "tbl_FF_KHed")
                    {
                        // Same schemes again, this time adding into Mbg_Porsant_tbl_FF_KHed for
                        // rows of type tbl_FF_KHed.
                        switch (int.Parse(dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()))
                        {
                            case 1:
                                #region TedMbgKalaForosh
                                if (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString() == "1")
                                {
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "1")
                                    {
                                        for (int x = dt.Rows.Count - 1; x >= 0; x--)
                                        {
                                            if (double.Parse(dt.Rows[x]["Az"].ToString()) <= double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString()))
                                            {
                                                Mbg_Porsant_tbl_FF_KHed += double.Parse(dt.Rows[x]["Mg"].ToString());
                                                break;
                                            }
                                        }
                                    }
                                    #region DarsadMbg_Porsant
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "2")
                                    {
                                        for (int x = dt.Rows.Count - 1; x >= 0; x--)
                                        {
                                            if (double.Parse(dt.Rows[x]["Az"].ToString()) <= double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString()))
                                            {
                                                d_Mbg_kol = Math.Round(double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString()) * double.Parse(dt.Rows[x]["Mg"].ToString()) / 100);
                                                Mbg_Porsant_tbl_FF_KHed += d_Mbg_kol;
                                                break;
                                            }
                                        }
                                    }
                                    #endregion DarsadMbg_Porsant
                                }
                                if (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString() == "2")
                                {
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "1")
                                    {
                                        d_Mbg_kol = 0;
                                        // Each walk parses M_Kol again from the current row
                                        // instead of trusting an earlier value.
                                        M_Kol = double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString());
                                        for (int x = 0; x < dt.Rows.Count; x++)
                                        {
                                            if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) >= 0)
                                            {
                                                d_Mbg_kol += double.Parse(dt.Rows[x]["Mg"].ToString());
                                                if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) == 0)
                                                {
                                                    break;
                                                }
                                            }
                                            else if (x >= 0)
                                            {
                                                d_Mbg_kol += double.Parse(dt.Rows[x]["Mg"].ToString());
                                                break;
                                            }
                                        }
                                        Mbg_Porsant_tbl_FF_KHed += d_Mbg_kol;
                                    }
                                    #region DarsadMbg_Porsant
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "2")
                                    {

                                        d_Mbg_kol = 0;
                                        M_Kol = double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString());
                                        for (int x = 0; x < dt.Rows.Count; x++)
                                        {
                                            if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) >= 0)
                                            {
                                                // A bracket the sale fully covers is charged on its
                                                // whole width, not on the sale.
                                                m_Fazel = Math.Round((double.Parse(dt.Rows[x]["Ta"].ToString()) - (x > 0 ? double.Parse(dt.Rows[x - 1]["Ta"].ToString()) : 0)) * double.Parse(dt.Rows[x]["Mg"].ToString()) / 100);
                                                d_Mbg_kol += m_Fazel;
                                                if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) == 0)
                                                {
                                                    break;
                                                }
                                            }
                                            else if (x >= 0)
                                            {
                                                m_Fazel = Math.Round((M_Kol - (x > 0 ? double.Parse(dt.Rows[x - 1]["Ta"].ToString()) : 0)) * double.Parse(dt.Rows[x]["Mg"].ToString()) / 100);
                                                d_Mbg_kol += m_Fazel;
                                                break;
                                            }
                                        }
                                        // Adds this row's tiered percentage total to the FF_KHed
                                        // accumulator only.
                                        Mbg_Porsant_tbl_FF_KHed += d_Mbg_kol;
                                    }
                                    #endregion DarsadMbg_Porsant
                                }
                                #endregion TedMbgKalaForosh
                                break;
                        }
                    }
                    else if (dtAll_Factor_Not_Kala_Khedmat.Rows[i]["Type_tbl_F"].ToString() == "tbl_FFB_KHed")
                    {
                        // Same schemes again, adding into Mbg_Porsant_tbl_FFB_KHed for rows of
                        // type tbl_FFB_KHed.
                        switch (int.Parse(dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()))
                        {
                            case 1:
                                #region TedMbgKalaForosh
                                if (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString() == "1")
                                {
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "1")
                                    {
                                        for (int x = dt.Rows.Count - 1; x >= 0; x--)
                                        {
                                            if (double.Parse(dt.Rows[x]["Az"].ToString()) <= double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString()))
                                            {
                                                Mbg_Porsant_tbl_FFB_KHed += double.Parse(dt.Rows[x]["Mg"].ToString());
                                                break;
                                            }
                                        }
                                    }
                                    #region DarsadMbg_Porsant
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "2")
                                    {
                                        for (int x = dt.Rows.Count - 1; x >= 0; x--)
                                        {
                                            if (double.Parse(dt.Rows[x]["Az"].ToString()) <= double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString()))
                                            {
                                                d_Mbg_kol = Math.Round(double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString()) * double.Parse(dt.Rows[x]["Mg"].ToString()) / 100);
                                                Mbg_Porsant_tbl_FFB_KHed += d_Mbg_kol;
                                                break;
                                            }
                                        }
                                    }
                                    #endregion DarsadMbg_Porsant
                                }
                                if (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString() == "2")
                                {
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "1")
                                    {
                                        d_Mbg_kol = 0;
                                        // Parsed from the current row, so it reflects this invoice
                                        // only.
                                        M_Kol = double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString());
                                        for (int x = 0; x < dt.Rows.Count; x++)
                                        {
                                            if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) >= 0)
                                            {
                                                d_Mbg_kol += double.Parse(dt.Rows[x]["Mg"].ToString());
                                                if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) == 0)
                                                {
                                                    break;
                                                }
                                            }
                                            else if (x >= 0)
                                            {
                                                d_Mbg_kol += double.Parse(dt.Rows[x]["Mg"].ToString());
                                                break;
                                            }
                                        }
                                        Mbg_Porsant_tbl_FFB_KHed += d_Mbg_kol;
                                    }
                                    #region DarsadMbg_Porsant
                                    if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "2")
                                    {

                                        d_Mbg_kol = 0;
                                        M_Kol = double.Parse(dtAll_Factor_Not_Kala_Khedmat.Rows[i]["M_Kol"].ToString());
                                        for (int x = 0; x < dt.Rows.Count; x++)
                                        {
                                            if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) >= 0)
                                            {
                                                // Per-bracket rounding as in the other tiered
                                                // percentage walks.
                                                m_Fazel = Math.Round((double.Parse(dt.Rows[x]["Ta"].ToString()) - (x > 0 ? double.Parse(dt.Rows[x - 1]["Ta"].ToString()) : 0)) * double.Parse(dt.Rows[x]["Mg"].ToString()) / 100);
                                                d_Mbg_kol += m_Fazel;
                                                if (M_Kol - double.Parse(dt.Rows[x]["Ta"].ToString()) == 0)
                                                {
                                                    break;
                                                }
                                            }
                                            else if (x >= 0)
                                            {
                                                // The partial share of the bracket where the sale
                                                // stops, measured from the previous Ta.
                                                m_Fazel = Math.Round((M_Kol - (x > 0 ? double.Parse(dt.Rows[x - 1]["Ta"].ToString()) : 0)) * double.Parse(dt.Rows[x]["Mg"].ToString()) / 100);
                                                d_Mbg_kol += m_Fazel;
                                                break;
                                            }
                                        }
                                        // Adds this row's result to the FFB_KHed accumulator,
                                        // which is read by the grid update below.
                                        Mbg_Porsant_tbl_FFB_KHed += d_Mbg_kol;
                                    }
                                    #endregion DarsadMbg_Porsant
                                }
                                #endregion TedMbgKalaForosh
                                break;
                        }
                    }
                    // Finds the agent's grid row by ID. The loop near the top must already have
                    // added it; otherwise this row's amount is written nowhere.
                    for (int z = 0; z < dgBazaryab_Aglm_Moh_Porsant.Rows.Count; z++)
                    {
                        // IDs are compared as text. The grid's ID cell was written with ToString
                        // of the same input column, so the text forms match. The loop does not
                        // break, so if the grid holds two rows with the same ID, left over from
                        // earlier, both receive the amount.
                        if (dgBazaryab_Aglm_Moh_Porsant["ID_tbl_Bzy3", z].Value.ToString() == dtAll_Factor_Not_Kala_Khedmat.Rows[i]["ID_tbl_Bzy"].ToString())
                        {
                            // The row's amount is added to the column that matches its invoice
                            // type. The other three keep their current values.
                            if (dtAll_Factor_Not_Kala_Khedmat.Rows[i]["Type_tbl_F"].ToString() == "tbl_FF")
                            {
                                // The cell text is parsed, the row's amount is added, and the
                                // result is stored back as text. double.ToString and double.Parse
                                // both use the current culture, so the round trip stays
                                // consistent. Example: a cell "100" plus 37,500 becomes "37600".
                                dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF", z].Value = (double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF", z].Value.ToString()) + Mbg_Porsant_tbl_FF).ToString();
                            }
                            // These are separate ifs, but since a row has one type, at most one of
                            // them writes.
                            if (dtAll_Factor_Not_Kala_Khedmat.Rows[i]["Type_tbl_F"].ToString() == "tbl_FBB")
                            {
                                dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FBB", z].Value = (double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FBB", z].Value.ToString()) + Mbg_Porsant_tbl_FBB).ToString();
                            }
                            if (dtAll_Factor_Not_Kala_Khedmat.Rows[i]["Type_tbl_F"].ToString() == "tbl_FF_KHed")
                            {
                                dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF_KHed", z].Value = (double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF_KHed", z].Value.ToString()) + Mbg_Porsant_tbl_FF_KHed).ToString();
                            }
                            if (dtAll_Factor_Not_Kala_Khedmat.Rows[i]["Type_tbl_F"].ToString() == "tbl_FFB_KHed")
                            {
                                dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FFB_KHed", z].Value = (double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FFB_KHed", z].Value.ToString()) + Mbg_Porsant_tbl_FFB_KHed).ToString();
                            }
                        }
                    }

                    // The four running totals are cleared after each invoice row, whose amount
                    // has been added into the grid above.
                    Mbg_Porsant_tbl_FF = 0;
                    Mbg_Porsant_tbl_FBB = 0;
                    Mbg_Porsant_tbl_FF_KHed = 0;
                    Mbg_Porsant_tbl_FFB_KHed = 0;
                }
                // Each label is the sum of one column over every grid row. The sum includes rows
                // left from earlier runs if the grid was not cleared.
                if (dgBazaryab_Aglm_Moh_Porsant.Rows.Count > 0)
                {
                    // Every cell is parsed from text. A non-numeric cell throws into the catch
                    // after the grid has already been updated, leaving the labels at the "0" set
                    // at the top.
                    Lbl_Mbg_Porsant_tbl_FF.Text = dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Mbg_Porsant_tbl_FF"].Value.ToString())).ToString();
                    // Same sum for the FBB column across all grid rows.
                    Lbl_Mbg_Porsant_tbl_FBB.Text = dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Mbg_Porsant_tbl_FBB"].Value.ToString())).ToString();
                    // Same sum for the FF_KHed column.
                    Lbl_Mbg_Porsant_tbl_FF_KHed.Text = dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Mbg_Porsant_tbl_FF_KHed"].Value.ToString())).ToString();
                    // Same sum for the FFB_KHed column.
                    Lbl_Mbg_Porsant_tbl_FFB_KHed.Text = dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Mbg_Porsant_tbl_FFB_KHed"].Value.ToString())).ToString();
                }
                // The cursor is reset on both the normal path and the failure path.
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // Shows the exception text in a right-aligned Persian warning box. Nothing is
                // rethrown, so the caller cannot tell that the calculation stopped.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                  MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
