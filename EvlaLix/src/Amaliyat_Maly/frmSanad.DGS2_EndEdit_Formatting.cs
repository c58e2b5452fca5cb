/*
 * Responds to edits and repainting in the DGS2 grid of frmSanad. After any cell edit,
 * DGS2_CellEndEdit first resets shared form flags and the running totals. It then tidies the
 * current row's amounts and looks up its Code_HsMt_S2 code among level-3 rows of tbl_Sarfasl,
 * filling or clearing the dependent cells and their highlight. Next it recomputes currency-based
 * amounts, and last it sums every row into the two total boxes and the difference label.
 * Flag_To_Insert_Bed_Bes is read here but set elsewhere in the form, and it decides which amount
 * wins when a row has both. DGS2_ViewCellFormatting keeps the row number column in step with each
 * row's position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLayer;
using Telerik.WinControls.UI;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad : Form
    {
        #region رویداد ها
        /// <summary>
        /// Works on DGS2.CurrentRow rather than on the cell passed in e, so every step below edits
        /// whichever row is current when the edit ends.
        /// </summary>
        private void DGS2_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            try
            {
                // These flags and the totals are reset on every call, before the empty-grid check,
                // so they change even when DGS2 has no rows.
                Desc_S2_Selected = false;
                tbl_S2_Descript_KeyDown = "";
                Flag_To_Copy_Cell_Or_Rows = "Copy_Row"; Flag_To_Past_Cell_Or_Rows = "Past_Row";
                GlobalVars.Update_Action = "cancel";
                J_Bedehkar = 0; J_Bestankar = 0;
                // The label starts as a green 0, so a failure before the totals region leaves it
                // showing no difference.
                LDiffrence.ForeColor = Color.Green; LDiffrence.Text = "0";

                if (DGS2.Rows.Count <= 0)
                    return;

                #region اولویت تایپ مستقیم حساب مطابق با کد حساب
                // Null or blank cells become "" or "0" so the double.Parse calls below have text
                // to read for this row. Other rows are not normalized here.
                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Desc_S2"].Value == null) DGS2.Rows[DGS2.CurrentRow.Index].Cells["Desc_S2"].Value = "";
                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bedehkar_S2"].Value == null || DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bedehkar_S2"].Value.ToString().Trim() == string.Empty) DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bedehkar_S2"].Value = "0";
                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bestankar_S2"].Value == null || DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bestankar_S2"].Value.ToString().Trim() == string.Empty) DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bestankar_S2"].Value = "0";

                // Both amounts are compared after rounding, with thousands commas removed, so 0.4
                // counts as zero. When both sides are positive, Flag_To_Insert_Bed_Bes picks the
                // one kept: "bed" clears Bestankar_S2, "bes" clears Bedehkar_S2, and any other
                // value leaves both.
                if (Math.Round(double.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bedehkar_S2"].Value.ToString().Replace(",", "").Trim())) > 0 && Math.Round(double.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bestankar_S2"].Value.ToString().Replace(",", "").Trim())) > 0)
                {
                    if (Flag_To_Insert_Bed_Bes == "bed")
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bestankar_S2"].Value = "0";
                    else if (Flag_To_Insert_Bed_Bes == "bes")
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bedehkar_S2"].Value = "0";
                }

                // TCell is reused to restyle Code_Hst_S2 and Name_Hst_S2. BackColor is set
                // together with DrawFill and CustomizeFill so that the chosen color is the one
                // drawn in the cell.
                GridViewCellInfo TCell = null;
                // Only a null code takes this branch. An empty string still goes through the query
                // in the else branch.
                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value == null)
                {
                    #region حذف نشان قرمز انتخاب حساب
                    TCell = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"];
                    TCell.Style.BackColor = Color.White;
                    TCell.Style.DrawFill = true;
                    TCell.Style.CustomizeFill = true;

                    TCell = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"];
                    TCell.Style.BackColor = Color.White;
                    TCell.Style.DrawFill = true;
                    TCell.Style.CustomizeFill = true;
                    #endregion

                    // With no code, every dependent cell is cleared and ID_tbl_Self_Hesab_S2 falls
                    // back to "0".
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value = "";
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value = "";
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value = "";
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = "0";
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value = "";
                }
                else
                {
                    // Single quotes in the code are doubled so the value stays inside the N''
                    // string literal. Only the first matching row of dtSearch is used below.
                    dtSearch = s1_class.select("select * from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString().Replace("'", "''") + "' and Code_Level_Sarfasl=3");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Tafsir_Pazir is read as text and passed to Convert.ToBoolean, so it must
                        // read as True or False. Any other text, including an empty string, throws
                        // and goes to the catch block.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                        {
                            // The name is always filled in on this path. After that, an empty
                            // Code_Hst_S2 is what marks the row as still missing its detail code.
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                            // A null Code_Hst_S2, as on a new row, counts as empty here. Blanking it
                            // elsewhere in this method always writes "" rather than null.
                            if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value == null || DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value.ToString() == "")
                            {
                                #region اگر هیچ کد حساب تفصیل شخص و یا پرسنل و یا یکی از صنوف ایجاد شده باشد به معنی عدم انتخاب و رنگ قرمز نشان داده می شود
                                // PeachPuff on both detail cells flags the missing choice, while
                                // the row is linked to the matching tbl_Sarfasl row through its
                                // table name, ID and Mahiyat value.
                                TCell = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"];
                                TCell.Style.BackColor = Color.PeachPuff;
                                TCell.Style.DrawFill = true;
                                TCell.Style.CustomizeFill = true;

                                TCell = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"];
                                TCell.Style.BackColor = Color.PeachPuff;
                                TCell.Style.DrawFill = true;
                                TCell.Style.CustomizeFill = true;

                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value = "tbl_Sarfasl";
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value = dtSearch.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString();
                                #endregion
                            }
                            else
                            {
                                #region حذف نشان قرمز انتخاب حساب
                                // A detail code is already present, so only the highlight is
                                // removed. The cell values, including the table name, ID and
                                // Mahiyat cells, are left as they were.
                                TCell = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"];
                                TCell.Style.BackColor = Color.White;
                                TCell.Style.DrawFill = true;
                                TCell.Style.CustomizeFill = true;

                                TCell = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"];
                                TCell.Style.BackColor = Color.White;
                                TCell.Style.DrawFill = true;
                                TCell.Style.CustomizeFill = true;
                                #endregion
                            }
                        }
                        else
                        {
                            #region حذف نشان قرمز انتخاب حساب
                            // When Tafsir_Pazir is false, the detail cells are blanked and the row
                            // is tied directly to the tbl_Sarfasl row by its name, ID and Mahiyat
                            // value.
                            TCell = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"];
                            TCell.Style.BackColor = Color.White;
                            TCell.Style.DrawFill = true;
                            TCell.Style.CustomizeFill = true;

                            TCell = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"];
                            TCell.Style.BackColor = Color.White;
                            TCell.Style.DrawFill = true;
                            TCell.Style.CustomizeFill = true;
                            #endregion

                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value = "tbl_Sarfasl";
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value = dtSearch.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString();
                        }
                    }
                    else
                    {
                        #region حذف نشان قرمز انتخاب حساب
                        // No level-3 row matches, so the row is reset as for a null code. This
                        // also clears Code_HsMt_S2 itself, so the typed code is discarded.
                        TCell = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"];
                        TCell.Style.BackColor = Color.White;
                        TCell.Style.DrawFill = true;
                        TCell.Style.CustomizeFill = true;

                        TCell = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"];
                        TCell.Style.BackColor = Color.White;
                        TCell.Style.DrawFill = true;
                        TCell.Style.CustomizeFill = true;
                        #endregion

                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value = "";
                    }
                }
                #endregion

                #region اگر ارزی بودم مبالغ مرتبط با تعداد جایگذاری شود
                // Either currency id being null or "0" zeroes Mbg_Arz1. The conversion below then
                // does not run, so the line amount is kept.
                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value == null || DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value.ToString() == "0") DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz1"].Value = "0";
                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value == null || DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value.ToString() == "0") DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz1"].Value = "0";
                
                // The grouping is !(A) && B && C. The conversion runs only when Arz1 and
                // Arz_Mabna are both set. A null ID_tbl_Arz1 or
                // ID_tbl_Arz_Mabna makes the ToString call throw into the catch block.
                if (!(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value.ToString() == "0" || DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value.ToString() == "")
                    && DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value.ToString() != "0" && DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value.ToString() != "")
                {
                    // Mbg_Arz_Mabna becomes Mbg_Arz1 times Tmbg, and that product times
                    // Mbg_Arz_Riyal, rounded, replaces a line amount. For example, Mbg_Arz1 2,
                    // Tmbg 3 and Mbg_Arz_Riyal 1,500 give Mbg_Arz_Mabna 6 and an amount of 9000.
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Mabna"].Value = double.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz1"].Value.ToString().Replace(",", "").Trim()) * double.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value.ToString().Replace(",", "").Trim());

                    // The converted amount replaces whichever side is already positive, with
                    // Bedehkar_S2 checked first. If both are zero, it is written to Bedehkar_S2.
                    // The value is stored as a number rather than as text.
                    if (double.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bedehkar_S2"].Value.ToString().Replace(",", "").Trim()) > 0)
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bedehkar_S2"].Value = Math.Round((double.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Mabna"].Value.ToString().Replace(",", "").Trim()) * double.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value.ToString().Replace(",", "").Trim())));
                    else if (double.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bestankar_S2"].Value.ToString().Replace(",", "").Trim()) > 0)
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bestankar_S2"].Value = Math.Round((double.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Mabna"].Value.ToString().Replace(",", "").Trim()) * double.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value.ToString().Replace(",", "").Trim())));
                    else
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bedehkar_S2"].Value = Math.Round((double.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Mabna"].Value.ToString().Replace(",", "").Trim()) * double.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value.ToString().Replace(",", "").Trim())));
                }
                #endregion

                #region محاسبات بدهی و بستانکاری و مانده
                // Totals cover every row, not only the edited one, and each amount is rounded
                // before it is added. A null amount cell on any row throws here and skips
                // everything that follows.
                for (int i = 0; i < DGS2.Rows.Count; i++)
                {
                    J_Bedehkar += Math.Round(double.Parse(DGS2.Rows[i].Cells["Bedehkar_S2"].Value.ToString().Replace(",", "").Trim()));
                    J_Bestankar += Math.Round(double.Parse(DGS2.Rows[i].Cells["Bestankar_S2"].Value.ToString().Replace(",", "").Trim()));
                }

                // The total boxes are written only after the whole loop succeeds, so an exception
                // above leaves their previous text.
                TJ_Bedehkar_S1.Text = J_Bedehkar.ToString();
                TJ_Bestankar_S1.Text = J_Bestankar.ToString();
                // Example: if Bedehkar_S2 totals 1,500,000 and Bestankar_S2 totals 250,000, the
                // label reads 1,250,000 followed by the suffix from the first unequal branch.
                if (J_Bedehkar == J_Bestankar)
                {
                    LDiffrence.Text = "0";
                }
                else if (J_Bedehkar > J_Bestankar)
                {
                    LDiffrence.Text = (J_Bedehkar - J_Bestankar).ToString();
                    // The difference is formatted with group separators by "#,0". It is then
                    // tagged with a suffix that shows which side is larger.
                    LDiffrence.Text = double.Parse(LDiffrence.Text.Replace(",", "").Trim()).ToString("#,0") + "بس";
                }
                else if (J_Bedehkar < J_Bestankar)
                {
                    LDiffrence.Text = (J_Bestankar - J_Bedehkar).ToString();
                    LDiffrence.Text = double.Parse(LDiffrence.Text.Replace(",", "").Trim()).ToString("#,0") + "بد";
                }

                // Only an exact "0" stays green. Any difference, which always carries a suffix,
                // turns the label red.
                if (LDiffrence.Text == "0")
                    LDiffrence.ForeColor = Color.Green;
                else
                    LDiffrence.ForeColor = Color.Red;
                #endregion
            }
            catch (Exception kk)
            {
                // On any failure in the try block, both amounts of the current row are zeroed and
                // the exception text is shown. Totals and the label are not recomputed here.
                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bestankar_S2"].Value = "0"; DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bedehkar_S2"].Value = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, kk.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs whenever a DGS2 cell is formatted and writes the 1-based position into
        /// clmRadif_DGS2, so row index 0 shows 1. Any exception is swallowed, so this step never
        /// interrupts formatting.
        /// </summary>
        private void DGS2_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            try
            {
                // Negative RowIndex values are skipped, so only data rows get a number.
                if (e.RowIndex >= 0)
                {
                    DGS2.Rows[e.RowIndex].Cells["clmRadif_DGS2"].Value = (e.RowIndex + 1).ToString();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
