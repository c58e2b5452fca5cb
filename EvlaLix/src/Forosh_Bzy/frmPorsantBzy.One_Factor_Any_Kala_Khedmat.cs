/*
 * Works out a commission for every invoice line in dgAglam_Factors from one commission plan's tier
 * table, then totals those amounts per salesperson and per invoice kind. The plan's settings come
 * from the first row of dtPorsant1. Three of its columns choose whether the line's amount or its
 * count is the base, whether tiers are applied singly or stacked, and whether Mg is a fixed sum or
 * a percentage. Each line's result is written into its Mablagh_Porsant2 cell, and the aggregation
 * pass reads those cells back, so the per-line loop must finish first. Totals go into
 * dgBazaryab_Aglm_Moh_Porsant, one row per salesperson ID, and four labels show that grid's column
 * sums.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Forosh_Bzy
{
    public partial class frmPorsantBzy : Form
    {
        /// <summary>
        /// Any exception ends the method through the catch below: dtPorsant1 having no rows, a
        /// setting or cell that does not parse, or a null cell value. Cells and rows written before
        /// the failure stay as they are.
        /// </summary>
        private void One_Factor_Any_Kala_Khedmat()
        {
            try
            {
                // The four totals are reset first, so after a failure they read 0 rather than the
                // previous figures.
                Lbl_Mbg_Porsant_tbl_FF.Text = "0";
                Lbl_Mbg_Porsant_tbl_FBB.Text = "0";

                Lbl_Mbg_Porsant_tbl_FF_KHed.Text = "0";
                Lbl_Mbg_Porsant_tbl_FFB_KHed.Text = "0";

                double Mablagh_Porsant1 = 0, Mablagh_M_Az1 = 0, Mobla_E = 0;
                DataTable dt_Aglam_Porsant = new DataTable();
                // The loops below treat these rows as ascending by Az and Ta: the simple mode
                // scans from the last row down and the stacked mode from the first row up.
                dt_Aglam_Porsant = Porsant_Class.select("select Az,Ta,Mg from tbl_Aglm_Porsant where ID_tbl_Porsant=" + long.Parse(dtPorsant1.Rows[0]["ID_tbl_Porsant"].ToString()).ToString());
                // i is not declared in this method. Here it indexes the invoice line being priced.
                for (i = 0; i < dgAglam_Factors.Rows.Count; i++)
                {
                    // The settings are re-read for every line. A value other than 1 or 2 matches
                    // no case and leaves the line's commission cell untouched.
                    switch (int.Parse(dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()))//نوع محاسبه مبلغ اگر 1 مبنا مبلغ کالا فروش باشد
                    {
                        case 1:
                            if (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString() == "1")//بر حسب محاسبه ساده یا پلکانی1 یعنی ساده باشد
                            {
                                if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "1")//نوع محاسبه مبلغ 1 یعنی مبلغ کل کالا
                                {
                                    // Simple mode scans from the last tier down, and the first
                                    // tier whose lower bound Az is at most the line's amount wins.
                                    // With Az of 0, 1000 and 5000, an amount of "3,200" (commas
                                    // are stripped before parsing) picks the 1000 tier. If no tier
                                    // qualifies, the cell keeps whatever it held before.
                                    for (int j =dt_Aglam_Porsant.Rows.Count-1 ;j>=0  ; j--)
                                        if (double.Parse(dt_Aglam_Porsant.Rows[j]["Az"].ToString()) <= double.Parse(dgAglam_Factors["M_Kol2", i].Value.ToString().Replace(",", "")))
                                        {
                                            // In fixed mode the tier's Mg is copied as text
                                            // without being parsed.
                                            dgAglam_Factors["Mablagh_Porsant2", i].Value = dt_Aglam_Porsant.Rows[j]["Mg"].ToString();
                                            break;
                                        }
                                }
                                if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "2")//نوع محاسبه مبلغ 2 یعنی میلغ درصدی
                                {
                                    for (int j = dt_Aglam_Porsant.Rows.Count-1 ; j >=0; j--)
                                        if (double.Parse(dt_Aglam_Porsant.Rows[j]["Az"].ToString()) <= double.Parse(dgAglam_Factors["M_Kol2", i].Value.ToString().Replace(",", "")))
                                        {
                                            // Percentage of the line amount. For example, 3200
                                            // with Mg 2.5 gives Math.Round(80) = 80. Math.Round
                                            // sends halves to the even neighbour, so 12.5 becomes
                                            // 12.
                                            Mablagh_Porsant1 = Math.Round(double.Parse(dgAglam_Factors["M_Kol2", i].Value.ToString().Replace(",", "")) * double.Parse(dt_Aglam_Porsant.Rows[j]["Mg"].ToString()) / 100);

                                            dgAglam_Factors["Mablagh_Porsant2", i].Value = Mablagh_Porsant1.ToString();
                                            break;
                                        }
                                }
                            }
                            if (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString() == "2")//بر حسب محاسبه ساده یا پلکانی2 یعنی پلکانی باشد
                            {
                                if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "1")//نوع محاسبه مبلغ1 یعنی مبلغ کل کالا 
                                {
                                    // Stacked fixed mode adds Mg for every tier whose upper bound
                                    // Ta the amount reaches, plus Mg of the first tier it falls
                                    // short of. With Ta 100, 200, 300 and Mg 5, 7, 9, an amount of
                                    // 150 gives 5 + 7 = 12. An amount of exactly 200 stops after
                                    // the second tier, also 12. Above the last Ta every Mg is
                                    // summed.
                                    Mablagh_Porsant1 = 0;
                                    Mablagh_M_Az1 = double.Parse(dgAglam_Factors["M_Kol2", i].Value.ToString().Replace(",", ""));
                                    for (int j = 0; j < dt_Aglam_Porsant.Rows.Count; j++)
                                        if (Mablagh_M_Az1 - double.Parse(dt_Aglam_Porsant.Rows[j]["Ta"].ToString()) >= 0)
                                        {
                                            Mablagh_Porsant1 = Mablagh_Porsant1 + double.Parse(dt_Aglam_Porsant.Rows[j]["Mg"].ToString());
                                            if (Mablagh_M_Az1 - double.Parse(dt_Aglam_Porsant.Rows[j]["Ta"].ToString()) == 0)
                                                break;
                                        }
                                        else
                                        {
                                            if (j>=0 )
                                            {
                                                Mablagh_Porsant1 = Mablagh_Porsant1 + double.Parse(dt_Aglam_Porsant.Rows[j]["Mg"].ToString());
                                                break;
                                            }
                                        }
                                    // Written even when the total is 0 or the tier table is empty,
                                    // unlike the simple branches.
                                    dgAglam_Factors["Mablagh_Porsant2", i].Value = Mablagh_Porsant1.ToString();
                                }
                                if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "2")//نوع محاسبه مبلغ 2 یعنی میلغ درصدی
                                {
                                    // Stacked percentage mode: each tier the amount fully reaches
                                    // contributes its width (Ta minus the previous Ta, or minus 0
                                    // for the first tier) times Mg percent, rounded on its own.
                                    Mablagh_Porsant1 = 0;
                                    Mablagh_M_Az1 = double.Parse(dgAglam_Factors["M_Kol2", i].Value.ToString().Replace(",", ""));
                                    for (int j = 0; j < dt_Aglam_Porsant.Rows.Count; j++)
                                        if (Mablagh_M_Az1 - double.Parse(dt_Aglam_Porsant.Rows[j]["Ta"].ToString()) >= 0)
                                        {
                                            // Example with Ta 100, 200 and Mg 10, 5 and an amount
                                            // of 150: the first tier gives round(100 × 10 / 100) =
                                            // 10.
                                            Mobla_E = Math.Round((double.Parse(dt_Aglam_Porsant.Rows[j]["Ta"].ToString()) - (j > 0 ? double.Parse(dt_Aglam_Porsant.Rows[j - 1]["Ta"].ToString()) : 0)) * double.Parse(dt_Aglam_Porsant.Rows[j]["Mg"].ToString()) / 100);

                                            Mablagh_Porsant1 = Mablagh_Porsant1 + Mobla_E;
                                            if (Mablagh_M_Az1 - double.Parse(dt_Aglam_Porsant.Rows[j]["Ta"].ToString()) == 0)
                                                break;
                                        }
                                        else
                                        {
                                            if (j>=0)
                                            {
                                                // The tier the amount falls inside contributes only
                                                // the part above the previous Ta. In the example
                                                // that is round(50 × 5 / 100) = round(2.5) = 2, for
                                                // a total of 12.
                                                Mobla_E = Math.Round((Mablagh_M_Az1 - (j > 0 ? double.Parse(dt_Aglam_Porsant.Rows[j - 1]["Ta"].ToString()) : 0)) * double.Parse(dt_Aglam_Porsant.Rows[j]["Mg"].ToString()) / 100);

                                                Mablagh_Porsant1 = Mablagh_Porsant1 + Mobla_E;
                                                break;
                                            }
                                        }
                                    dgAglam_Factors["Mablagh_Porsant2", i].Value = Mablagh_Porsant1.ToString();
                                }
                            }
                            break;
                        // The same four branches follow, with the line's Tedad as the base instead
                        // of M_Kol2.
                        case 2://نوع محاسبه مبلغ اگر 2 مبنا مبلغ تعداد کالا فروش باشد
                            if (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString() == "1")//1.بر حسب محاسبه ساده یا پلکانی1 یعنی ساده باشد
                            {
                                if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "1")//نوع محاسبه مبلغ 1 یعنی مبلغ کل کالا
                                {
                                    // The tier is chosen by comparing Az with Tedad, and the fixed
                                    // Mg of that tier is copied as text.
                                    for (int j = dt_Aglam_Porsant.Rows.Count-1; j >=0; j--)
                                        if (double.Parse(dt_Aglam_Porsant.Rows[j]["Az"].ToString()) <= double.Parse(dgAglam_Factors["Tedad", i].Value.ToString().Replace(",", "")))
                                        {
                                            dgAglam_Factors["Mablagh_Porsant2", i].Value = dt_Aglam_Porsant.Rows[j]["Mg"].ToString();
                                            break;
                                        }
                                }
                                if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "2")//نوع محاسبه مبلغ 2 یعنی میلغ درصدی
                                {
                                    for (int j = dt_Aglam_Porsant.Rows.Count-1; j >=0; j--)
                                        if (double.Parse(dt_Aglam_Porsant.Rows[j]["Az"].ToString()) <= double.Parse(dgAglam_Factors["Tedad", i].Value.ToString().Replace(",", "")))
                                        {
                                            // Tedad only picks the tier; the percentage is of
                                            // the line's amount, with the same rounding.
                                            Mablagh_Porsant1 = Math.Round(double.Parse(dgAglam_Factors["M_Kol2", i].Value.ToString().Replace(",", "")) * double.Parse(dt_Aglam_Porsant.Rows[j]["Mg"].ToString()) / 100);

                                            dgAglam_Factors["Mablagh_Porsant2", i].Value = Mablagh_Porsant1.ToString();
                                            break;
                                        }
                                }
                            }
                            if (dtPorsant1.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString() == "2")//2.بر حسب محاسبه ساده یا پلکانی2 یعنی پلکانی باشد
                            {
                                if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "1")//نوع محاسبه مبلغ1 یعنی مبلغ کل کالا 
                                {
                                    Mablagh_Porsant1 = 0;
                                    // In the stacked branches Tedad is both what Ta is compared
                                    // with and what the bands are measured on. In the percentage
                                    // branch below, the result is therefore a percentage of a
                                    // count, not of an amount.
                                    Mablagh_M_Az1 = double.Parse(dgAglam_Factors["Tedad", i].Value.ToString().Replace(",", ""));
                                    for (int j = 0; j < dt_Aglam_Porsant.Rows.Count; j++)
                                        if (Mablagh_M_Az1 - double.Parse(dt_Aglam_Porsant.Rows[j]["Ta"].ToString()) >= 0)
                                        {
                                            Mablagh_Porsant1 = Mablagh_Porsant1 + double.Parse(dt_Aglam_Porsant.Rows[j]["Mg"].ToString());
                                            if (Mablagh_M_Az1 - double.Parse(dt_Aglam_Porsant.Rows[j]["Ta"].ToString()) == 0)
                                                break;
                                        }
                                        else
                                        {
                                            if ( j >=0)
                                            {
                                                Mablagh_Porsant1 = Mablagh_Porsant1 + double.Parse(dt_Aglam_Porsant.Rows[j]["Mg"].ToString());
                                                break;
                                            }

                                        }
                                    dgAglam_Factors["Mablagh_Porsant2", i].Value = Mablagh_Porsant1.ToString();
                                }
                                if (dtPorsant1.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString() == "2")//نوع محاسبه مبلغ 2 یعنی میلغ درصدی
                                {
                                    Mablagh_Porsant1 = 0;
                                    // The banding and rounding are the same as in the amount-based
                                    // stacked percentage branch, with Tedad in place of M_Kol2.
                                    Mablagh_M_Az1 = double.Parse(dgAglam_Factors["Tedad", i].Value.ToString().Replace(",", ""));
                                    for (int j = 0; j < dt_Aglam_Porsant.Rows.Count; j++)
                                        if (Mablagh_M_Az1 - double.Parse(dt_Aglam_Porsant.Rows[j]["Ta"].ToString()) >= 0)
                                        {
                                            Mobla_E = Math.Round((double.Parse(dt_Aglam_Porsant.Rows[j]["Ta"].ToString()) - (j > 0 ? double.Parse(dt_Aglam_Porsant.Rows[j - 1]["Ta"].ToString()) : 0)) * double.Parse(dt_Aglam_Porsant.Rows[j]["Mg"].ToString()) / 100);

                                            Mablagh_Porsant1 = Mablagh_Porsant1 + Mobla_E;
                                            if (Mablagh_M_Az1 - double.Parse(dt_Aglam_Porsant.Rows[j]["Ta"].ToString()) == 0)
                                                break;
                                        }
                                        else
                                        {
                                            if (j>=0)
                                            {
                                                Mobla_E = Math.Round((Mablagh_M_Az1 - (j > 0 ? double.Parse(dt_Aglam_Porsant.Rows[j - 1]["Ta"].ToString()) : 0)) *
                                                    double.Parse(dt_Aglam_Porsant.Rows[j]["Mg"].ToString()) / 100);

                                                Mablagh_Porsant1 = Mablagh_Porsant1 + Mobla_E;
                                                break;
                                            }

                                        }
                                    dgAglam_Factors["Mablagh_Porsant2", i].Value = Mablagh_Porsant1.ToString();
                                }
                            }
                            break;
                    }
                }

                if (dgAglam_Factors.Rows.Count > 0)
                {
                    // Rows are grouped by their Name_Bzy2 cell object, not by its text. Every
                    // field of a group is later read only through First(), so only each group's
                    // first row feeds the steps below.
                    var Group = (from t in dgAglam_Factors.Rows.Cast<DataGridViewRow>().GroupBy(x=>x.Cells["Name_Bzy2"])
                                select new
                                {
                                    Name_Bzy = from t1 in  t select t1.Cells["Name_Bzy2"],
                                    ID_tbl_Bzy = from t1 in t select t1.Cells["ID_tbl_Bzy2"],
                                    Mablagh_Porsant = from t1 in t select t1.Cells["Mablagh_Porsant2"],
                                    Type_tbl_F = from t1 in t select t1.Cells["Type_tbl_F22"]
                                }).ToList();

                    // Adds one summary row for each salesperson ID not yet present, holding name,
                    // ID and four "0" totals. The grid is not cleared here, so rows and totals
                    // left by an earlier call are kept and added to.
                    foreach (var t in Group)
                    {
                        if (dgBazaryab_Aglm_Moh_Porsant.Rows.Count <= 0)
                        {
                            dgBazaryab_Aglm_Moh_Porsant.Rows.Add(
                           t.Name_Bzy.First().Value.ToString(),
                           t.ID_tbl_Bzy.First().Value.ToString(),
                           "0", "0", "0", "0");
                        }
                        else
                        {
                            // Matching is by ID text, not name, so the grid holds at most one row
                            // per ID even if two rows share a name.
                            bool flag = false;
                            for (int i = 0; i < dgBazaryab_Aglm_Moh_Porsant.Rows.Count; i++)
                                if (dgBazaryab_Aglm_Moh_Porsant["ID_tbl_Bzy3",i].Value.ToString() == t.ID_tbl_Bzy.First().Value.ToString())
                                {
                                    flag = true;
                                    break;
                                }

                            if (flag==false)
                            {
                                dgBazaryab_Aglm_Moh_Porsant.Rows.Add(
                                    t.Name_Bzy.First().Value.ToString(),
                                    t.ID_tbl_Bzy.First().Value.ToString(),
                                  "0", "0", "0", "0");
                            }
                        }
                    }
                    // Each line's amount is added to its salesperson's cell of its invoice kind.
                    foreach (var t in Group)
                    {
                        // The row added above for this ID is found again by comparing the ID text.
                        for (int i = 0; i < dgBazaryab_Aglm_Moh_Porsant.Rows.Count; i++)
                            if (dgBazaryab_Aglm_Moh_Porsant["ID_tbl_Bzy3", i].Value.ToString() == t.ID_tbl_Bzy.First().Value.ToString())
                            {
                                // Type_tbl_F22 picks which of the four columns receives the
                                // amount, and a kind other than these four adds nothing. The
                                // totals are stored as text and parsed back before each addition.
                                if(t.Type_tbl_F.First().Value.ToString()== "tbl_FF")
                                    dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF", i].Value = (double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF", i].Value.ToString()) + double.Parse(t.Mablagh_Porsant.First().Value.ToString())).ToString();
                                if (t.Type_tbl_F.First().Value.ToString() == "tbl_FBB")
                                    dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FBB", i].Value = (double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FBB", i].Value.ToString()) + double.Parse(t.Mablagh_Porsant.First().Value.ToString())).ToString();
                                if (t.Type_tbl_F.First().Value.ToString() == "tbl_FF_KHed")
                                    dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF_KHed", i].Value = (double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF_KHed", i].Value.ToString()) + double.Parse(t.Mablagh_Porsant.First().Value.ToString())).ToString();
                                if (t.Type_tbl_F.First().Value.ToString() == "tbl_FFB_KHed")
                                    dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FFB_KHed", i].Value = (double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FFB_KHed", i].Value.ToString()) + double.Parse(t.Mablagh_Porsant.First().Value.ToString())).ToString();
                            }
                    }

                }

                if (dgBazaryab_Aglm_Moh_Porsant.Rows.Count > 0)
                {
                    // Each label is one column's sum over all summary rows, including rows carried
                    // over from before this call.
                    Lbl_Mbg_Porsant_tbl_FF.Text = dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Mbg_Porsant_tbl_FF"].Value.ToString())).ToString();

                    Lbl_Mbg_Porsant_tbl_FBB.Text = dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Mbg_Porsant_tbl_FBB"].Value.ToString())).ToString();
                    
                    Lbl_Mbg_Porsant_tbl_FF_KHed.Text = dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Mbg_Porsant_tbl_FF_KHed"].Value.ToString())).ToString();
                    

                    Lbl_Mbg_Porsant_tbl_FFB_KHed.Text = dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Mbg_Porsant_tbl_FFB_KHed"].Value.ToString())).ToString();
                    
                }

                // The cursor is set back to default on both the success path and the error path.
                Cursor = Cursors.Default;
            }
            catch (Exception Errors)
            {
                Cursor = Cursors.Default;
                // Only the exception's message text is shown, and the method then returns with
                // whatever partial results were already written.
                FarsiMessageBox.MsgBox.ShowMessage(0, Errors.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }
    }
}
