/*
 * Loads the form's opening-balance grids and controls how their cells are shown. Each Load method
 * fetches rows through a class-layer select call, then either binds the result to a grid or adds
 * rows one by one, and writes debit and credit totals into text boxes. The totals run through
 * Temp, Temp1 and i, which are members of the form rather than locals, so every method resets them
 * before use. The CellFormatting handlers put a running row number in column 0 and add thousands
 * separators to amount columns. The CellPainting handlers draw selected credit cells in red text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLayer;
using EvlaLix.Amaliyat_Maly;
using DorlaRex;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmAmaliyat_AvalDore : Form
    {



        #region " 8-Using SQL Statement for each command or Procedures"




        /// <summary>
        /// Fills the received-cheque grid with cheques on records flagged Use_AvalD in the current
        /// fiscal year. Each cheque is joined to one status row from tbl_V_Ch and to its account
        /// name in tbl_Sarfasl. The debit total is then written to txtJBed_Dchek.
        /// </summary>
        private void Load_DGDaryaft_Chek()
        {
            // The two queries differ only in the filter on rdoEnglish_V_Ch. When ID_tbl_S1 is
            // above zero, a cheque is kept only if its latest status equals rdoPas_Nashode.
            // Otherwise every cheque is kept whatever its status.
            if (ID_tbl_S1 > 0)
            {
                // The derived table b keeps, for each ID_tbl_Daryaft_Chek, only the tbl_V_Ch row
                // with the highest ID. So a cheque with several status rows appears once, with the
                // account codes of its newest row. The fiscal-year ID is concatenated straight
                // into the SQL text.
                dtDaryaft_Chek = daryaft_Chek_class.select(@"select 
                                                b.Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek AS Code_Hesab_Sarfasl_DGDaryaft_Chek,
                                                b.Code_Hesab_Sarfasl_Moein_Daryaft_Chek,
                                                tbl_Sarfasl.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_DGDaryaft_Chek,
                                                tbl_Daryaft_Chek.Mablagh_Chek AS DGDaryaft_Chek_Bedehkar,
						                        tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek,
                                                tbl_DA.ID_tbl_DA,Typ_DA
                                                             
							                    from tbl_DA
							                    INNER JOIN tbl_Daryaft_Chek ON tbl_DA.ID_tbl_DA=tbl_Daryaft_Chek.ID_tbl_DA
							                    inner join 
							                    (select *
								                    from tbl_V_Ch
								                    where ID_tbl_V_Ch in(select max(ID_tbl_V_Ch) as ID_tbl_V_Ch 
											                    from tbl_V_Ch 
											                    group by ID_tbl_Daryaft_Chek )
							                    )as b on
							                    tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek = b.ID_tbl_Daryaft_Chek
							                    INNER JOIN tbl_Sarfasl ON b.Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek=tbl_Sarfasl.Code_Hesab_Sarfasl
							                    where tbl_DA.Use_AvalD='True' AND rdoEnglish_V_Ch=N'rdoPas_Nashode'
                                                AND tbl_DA.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
            }
            else
            {
                dtDaryaft_Chek = daryaft_Chek_class.select(@"select 
                                                b.Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek AS Code_Hesab_Sarfasl_DGDaryaft_Chek,
                                                b.Code_Hesab_Sarfasl_Moein_Daryaft_Chek,
                                                tbl_Sarfasl.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_DGDaryaft_Chek,
                                                tbl_Daryaft_Chek.Mablagh_Chek AS DGDaryaft_Chek_Bedehkar,
						                        tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek,
                                                tbl_DA.ID_tbl_DA,Typ_DA
                                                             
							                    from tbl_DA
							                    INNER JOIN tbl_Daryaft_Chek ON tbl_DA.ID_tbl_DA=tbl_Daryaft_Chek.ID_tbl_DA
							                    inner join 
							                    (select *
								                    from tbl_V_Ch
								                    where ID_tbl_V_Ch in(select max(ID_tbl_V_Ch) as ID_tbl_V_Ch 
											                    from tbl_V_Ch 
											                    group by ID_tbl_Daryaft_Chek )
							                    )as b on
							                    tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek = b.ID_tbl_Daryaft_Chek
							                    INNER JOIN tbl_Sarfasl ON b.Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek=tbl_Sarfasl.Code_Hesab_Sarfasl
							                    where tbl_DA.Use_AvalD='True'
                                                AND tbl_DA.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
            }
            // Binding makes the grid's columns come from the query aliases, so the CellFormatting
            // handler below relies on the DGDaryaft_Chek_Bedehkar alias existing.
            DGDaryaft_Chek.DataSource = dtDaryaft_Chek;


            Temp = 0;
            for (i = 0; i < dtDaryaft_Chek.Rows.Count; i++)
                Temp = Temp + Convert.ToDouble(
                    dtDaryaft_Chek.Rows[i]["DGDaryaft_Chek_Bedehkar"].ToString());

            // The total is shown with plain double formatting, without the thousands separators
            // the grid cells get.
            txtJBed_Dchek.Text = Temp.ToString();

        }

        /// <summary>
        /// Builds the supplier grid by hand from active parties flagged as suppliers whose opening
        /// balance is non-zero. Each balance goes into the debit or credit column according to its
        /// type text. The two column totals go to txtJBed_TaminKonande and txtJBes_TaminKonande.
        /// </summary>
        private void Load_DGTaminKonande()
        {
            dtTaminKonande = Tarafhesab_class.select(@"select 
                                                   Name_TarafHesab,ID_tbl_TarafHesab,Code_TarafHesab,
                                                   Aval_Mnd_TaminKonande,Aval_Type_TaminKonande
                                                   from tbl_TarafHesab
                                                   where Aval_Mnd_TaminKonande!=0 
                                                   AND Tamin_Konande_TarafHesab='true' 
                                                   AND tbl_TarafHesab.State=N'True'");

            // Rows are added manually below, so earlier rows must be cleared or a second call
            // would show each supplier twice.
            DGTaminKonande.Rows.Clear();

            // Temp collects the debit column and Temp1 the credit column.
            Temp = 0;
            Temp1 = 0;
            for (i = 0; i < dtTaminKonande.Rows.Count; i++)
            {
                // Only the exact type strings "بدهکار" and "بستانکار" are handled. A row with any
                // other type text, including an empty one, is neither shown nor totalled.
                if (dtTaminKonande.Rows[i]["Aval_Type_TaminKonande"].ToString() == "بدهکار")
                {
                    // The values follow the grid's column order: an empty slot for the row number,
                    // the fixed code "210101", the name, debit, credit, ID and party code. The
                    // unused side is filled with "0".
                    DGTaminKonande.Rows.Add(new object[]
                    {
                        "",
                        "210101",
                        dtTaminKonande.Rows[i]["Name_TarafHesab"].ToString(),
                        dtTaminKonande.Rows[i]["Aval_Mnd_TaminKonande"].ToString(),
                        "0",
                        dtTaminKonande.Rows[i]["ID_tbl_TarafHesab"].ToString(),
                        dtTaminKonande.Rows[i]["Code_TarafHesab"].ToString()
                    }
                    );
                    // For example, one debit balance of 500 and one credit balance of 300 give
                    // Temp = 500 and Temp1 = 300.
                    Temp = Temp + double.Parse(dtTaminKonande.Rows[i]["Aval_Mnd_TaminKonande"].ToString());
                }
                else if (dtTaminKonande.Rows[i]["Aval_Type_TaminKonande"].ToString() == "بستانکار")
                {
                    DGTaminKonande.Rows.Add(new object[]
                    {
                        "",
                        "210101",
                        dtTaminKonande.Rows[i]["Name_TarafHesab"].ToString(),
                        "0",
                        dtTaminKonande.Rows[i]["Aval_Mnd_TaminKonande"].ToString(),
                        dtTaminKonande.Rows[i]["ID_tbl_TarafHesab"].ToString(),
                        dtTaminKonande.Rows[i]["Code_TarafHesab"].ToString()
                    }
                    );
                    Temp1 = Temp1 + double.Parse(dtTaminKonande.Rows[i]["Aval_Mnd_TaminKonande"].ToString());
                }
            }


            // The totals are written even when no rows matched, in which case both show 0.
            txtJBed_TaminKonande.Text = Temp.ToString();
            txtJBes_TaminKonande.Text = Temp1.ToString();
        }

        /// <summary>
        /// Does the same as the supplier loader, but for parties flagged Karmand_TarafHesab. It
        /// uses the Aval_Mnd_Karmand and Aval_Type_Karmand columns and the fixed code "210209".
        /// </summary>
        private void Load_DGKarmand()
        {
            dtKarmand = Tarafhesab_class.select(@"select 
                                                   Name_TarafHesab,ID_tbl_TarafHesab,Code_TarafHesab,
                                                   Aval_Mnd_Karmand,Aval_Type_Karmand
                                                   from tbl_TarafHesab
                                                   where Aval_Mnd_Karmand!=0 
                                                   AND Karmand_TarafHesab='true' 
                                                   AND tbl_TarafHesab.State=N'True'");

            // Clearing first keeps repeated calls from duplicating the manually added rows.
            DGKarmand.Rows.Clear();

            Temp = 0;
            Temp1 = 0;
            for (i = 0; i < dtKarmand.Rows.Count; i++)
            {
                // Rows whose type is neither of the two recognised strings are skipped and left
                // out of both totals.
                if (dtKarmand.Rows[i]["Aval_Type_Karmand"].ToString() == "بدهکار")
                {
                    DGKarmand.Rows.Add(new object[]
                    {
                        "",
                        "210209",
                        dtKarmand.Rows[i]["Name_TarafHesab"].ToString(),
                        dtKarmand.Rows[i]["Aval_Mnd_Karmand"].ToString(),
                        "0",
                        dtKarmand.Rows[i]["ID_tbl_TarafHesab"].ToString(),
                        dtKarmand.Rows[i]["Code_TarafHesab"].ToString()
                    }
                    );
                    // This adds to the debit total; the credit total uses Temp1 in the other
                    // branch.
                    Temp = Temp + Convert.ToDouble(dtKarmand.Rows[i]["Aval_Mnd_Karmand"].ToString());
                }
                else if (dtKarmand.Rows[i]["Aval_Type_Karmand"].ToString() == "بستانکار")
                {
                    DGKarmand.Rows.Add(new object[]
                    {
                        "",
                        "210209",
                        dtKarmand.Rows[i]["Name_TarafHesab"].ToString(),
                        "0",
                        dtKarmand.Rows[i]["Aval_Mnd_Karmand"].ToString(),
                        dtKarmand.Rows[i]["ID_tbl_TarafHesab"].ToString(),
                        dtKarmand.Rows[i]["Code_TarafHesab"].ToString()
                    }
);
                    Temp1 = Temp1 + Convert.ToDouble(dtKarmand.Rows[i]["Aval_Mnd_Karmand"].ToString());
                }
            }

            // The debit and credit totals go to separate text boxes, both unformatted.
            txtJBed_Karmand.Text = Temp.ToString();
            txtJBes_Karmand.Text = Temp1.ToString();

        }



        /// <summary>
        /// Fills the paid-cheque grid from tbl_PA and tbl_P_Ch for the current fiscal year, joined
        /// to each cheque's newest tbl_V_P_Ch row and its account name. The credit total goes to
        /// txtJBes_Pchek.
        /// </summary>
        private void Load_DGPardakht_Chek()
        {
            // As with received cheques, ID_tbl_S1 above zero adds the rdoPas_Nashode filter on the
            // latest status; otherwise all statuses are kept.
            if (ID_tbl_S1 > 0)
            {
                // max(ID_tbl_V_P_Ch) grouped by ID_tbl_P_Ch picks one status row per cheque, so
                // each cheque appears once.
                dtPardakht_Chek = Pardakht_Chek_class.select(@"select 
                                                b.Code_Hesab_Sarfasl_Tafsil_V_P_Ch AS Code_Hesab_Sarfasl_DGPardakht_Chek,
                                                b.Code_Hesab_Sarfasl_Moein_V_P_Ch AS Code_Hesab_Sarfasl_Moein_Pardakht_Chek,
                                                tbl_Sarfasl.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_DGPardakht_Chek,
                                                tbl_P_Ch.M_P_Ch AS DGPardakht_Chek_Bestankar,
						                        tbl_P_Ch.ID_tbl_P_Ch,
                                                tbl_PA.ID_tbl_PA,Typ_PA
                                                             
							                    from tbl_PA
							                    INNER JOIN tbl_P_Ch ON  tbl_PA.ID_tbl_PA=tbl_P_Ch.ID_tbl_PA
							                    inner join 
							                    (select *
								                    from tbl_V_P_Ch
								                    where ID_tbl_V_P_Ch in(select max(ID_tbl_V_P_Ch) as ID_tbl_V_P_Ch 
											                    from tbl_V_P_Ch 
											                    group by ID_tbl_P_Ch )
							                    )as b on
							                    tbl_P_Ch.ID_tbl_P_Ch=b.ID_tbl_P_Ch
							                    INNER JOIN tbl_Sarfasl ON b.Code_Hesab_Sarfasl_Tafsil_V_P_Ch=tbl_Sarfasl.Code_Hesab_Sarfasl
							                    where tbl_PA.Use_AvalD='True' AND rdoEnglish_V_P_Ch=N'rdoPas_Nashode'
                                                AND tbl_PA.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
            }
            else
            {
                dtPardakht_Chek = Pardakht_Chek_class.select(@"select 
                                                b.Code_Hesab_Sarfasl_Tafsil_V_P_Ch AS Code_Hesab_Sarfasl_DGPardakht_Chek,
                                                b.Code_Hesab_Sarfasl_Moein_V_P_Ch AS Code_Hesab_Sarfasl_Moein_Pardakht_Chek,
                                                tbl_Sarfasl.Name_Hesab_Sarfasl AS Name_Hesab_Sarfasl_DGPardakht_Chek,
                                                tbl_P_Ch.M_P_Ch AS DGPardakht_Chek_Bestankar,
						                        tbl_P_Ch.ID_tbl_P_Ch,
                                                tbl_PA.ID_tbl_PA,Typ_PA
                                                             
							                    from tbl_PA
							                    INNER JOIN tbl_P_Ch ON  tbl_PA.ID_tbl_PA=tbl_P_Ch.ID_tbl_PA
							                    inner join 
							                    (select *
								                    from tbl_V_P_Ch
								                    where ID_tbl_V_P_Ch in(select max(ID_tbl_V_P_Ch) as ID_tbl_V_P_Ch 
											                    from tbl_V_P_Ch 
											                    group by ID_tbl_P_Ch )
							                    )as b on
							                    tbl_P_Ch.ID_tbl_P_Ch=b.ID_tbl_P_Ch
							                    INNER JOIN tbl_Sarfasl ON b.Code_Hesab_Sarfasl_Tafsil_V_P_Ch=tbl_Sarfasl.Code_Hesab_Sarfasl
							                    where tbl_PA.Use_AvalD='True'
                                                AND tbl_PA.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
            }
            // The DGPardakht_Chek_Bestankar alias must match the column name that the formatting
            // and painting handlers look up.
            DGPardakht_Chek.DataSource = dtPardakht_Chek;


            // Temp is reset and summed over the credit amounts. With no rows, the text box shows
            // 0.
            Temp = 0;
            for (i = 0; i < dtPardakht_Chek.Rows.Count; i++)
                Temp = Temp + Convert.ToDouble(
                    dtPardakht_Chek.Rows[i]["DGPardakht_Chek_Bestankar"].ToString());

            txtJBes_Pchek.Text = Temp.ToString();

        }

        /// <summary>
        /// Binds the capital grid to every tbl_SA row with a non-zero Aval_Mnd. The debit column is
        /// fixed at 0 and Aval_Mnd is placed in the credit column.
        /// </summary>
        private void Load_DGSarmayeh()
        {
            // The grid is unbound before Rows.Clear, because WinForms does not allow clearing the
            // rows of a data-bound DataGridView.
            DGSarmayeh.DataSource = null;
            DGSarmayeh.Rows.Clear();
            // sum(Aval_Mnd) over() repeats the grand total on every returned row. For example,
            // amounts of 1000 and 2500 give J_Bes = 3500 on both rows.
            dtSA = kala_class.select(@"select 
                                        Code_Hesab_Sarfasl_Tafsil_SA,
                                        Code_Hesab_Sarfasl_Moein_SA,
                                        N_Taraf_SA AS Name_TarafHesab_SA,
                                        0 AS DGSarmayeh_Bedehkar,
                                        Aval_Mnd AS DGSarmayeh_Bestankar,
                                        sum(Aval_Mnd)over() as J_Bes,
                                        ID_tbl_SA
                                        from tbl_SA
                                        where Aval_Mnd!=0");



            DGSarmayeh.DataSource = dtSA;
            // Any row's J_Bes would do, so the first row is read. With no rows the text box keeps
            // whatever it showed before.
            if (dtSA.Rows.Count > 0)
                txtJBes_Sarmaye.Text = dtSA.Rows[0]["J_Bes"].ToString();
        }




        #endregion

        #region " 14-Render and States of DataGridView"


        /// <summary>
        /// Runs for every cell the grid formats and rewrites column 0 with the 1-based row index.
        /// The number therefore follows the display position, not a stored value.
        /// </summary>
        private void DGSandog_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DGSandog.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            // The indexer looks up the column's index through a cell of the current row, so the
            // grid must have a column named DGSandog_Bedehkar.
            if (e.ColumnIndex == DGSandog["DGSandog_Bedehkar", e.RowIndex].ColumnIndex)
            {
                // Empty and DBNull values are skipped because DBNull prints as an empty string.
                // Any other value is parsed and rounded by "#,##0", so 1234567.8 shows as
                // 1,234,568 under a culture that uses commas.
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }

        /// <summary>
        /// Works like the cash grid's handler, but on the DGBank_Bedehkar column.
        /// </summary>
        private void DGBank_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DGBank.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            if (e.ColumnIndex == DGBank["DGBank_Bedehkar", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }

        /// <summary>
        /// Works like the cash grid's handler, but on the DGKala_Kala_Bedehkar column.
        /// </summary>
        private void DGKala_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DGKala.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            if (e.ColumnIndex == DGKala["DGKala_Kala_Bedehkar", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }

        /// <summary>
        /// Formats both amount columns, since buyer rows can carry either a debit or a credit
        /// balance.
        /// </summary>
        private void DGKharidar_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DGKharidar.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            if (e.ColumnIndex == DGKharidar["DGKharidar_Bedehkar", e.RowIndex].ColumnIndex ||
                e.ColumnIndex == DGKharidar["DGKharidar_Bestankar", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }

        /// <summary>
        /// Custom-draws buyer credit cells that hold a positive amount, showing them in red and
        /// centred.
        /// </summary>
        private void DGKharidar_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells have RowIndex -1, which would make the cell lookup below throw, so they
            // are left to default painting.
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == DGKharidar["DGKharidar_Bestankar", e.RowIndex].ColumnIndex)
            {
                // The value's separators are removed before parsing, so "1,500" becomes 1500 and
                // is drawn red, while "0" falls through to default painting. The cell must hold a
                // parsable, non-null value.
                if (double.Parse(DGKharidar["DGKharidar_Bestankar", e.RowIndex].Value.ToString().Trim().Replace(",", "")) > 0)
                {
                    // The argument list assigns Color.Red to the cell style and also passes red to
                    // DrawText. Setting Handled stops the grid from painting the cell over this
                    // drawing.
                    e.PaintBackground(e.CellBounds, true);
                    TextRenderer.DrawText(e.Graphics, e.FormattedValue.ToString(), e.CellStyle.Font,
                        e.CellBounds, e.CellStyle.ForeColor = Color.Red,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    e.Handled = true;
                }
            }
            // Applies to every buyer cell this event paints, including header cells only up to the
            // early return.
            e.CellStyle.SelectionForeColor = Color.White;
        }

        /// <summary>
        /// Works like the buyer handler: it numbers rows and adds separators to both supplier
        /// amount columns.
        /// </summary>
        private void DGTaminKonande_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DGTaminKonande.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            if (e.ColumnIndex == DGTaminKonande["DGTaminKonande_Bedehkar", e.RowIndex].ColumnIndex ||
                e.ColumnIndex == DGTaminKonande["DGTaminKonande_Bestankar", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }

        /// <summary>
        /// Draws a supplier credit cell in red only when its separator-stripped value is above
        /// zero. Zero credits are painted normally.
        /// </summary>
        private void DGTaminKonande_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == DGTaminKonande["DGTaminKonande_Bestankar", e.RowIndex].ColumnIndex)
            {
                if (double.Parse(DGTaminKonande["DGTaminKonande_Bestankar", e.RowIndex].Value.ToString().Trim().Replace(",", "")) > 0)
                {
                    e.PaintBackground(e.CellBounds, true);
                    TextRenderer.DrawText(e.Graphics, e.FormattedValue.ToString(), e.CellStyle.Font,
                        e.CellBounds, e.CellStyle.ForeColor = Color.Red,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    e.Handled = true;
                }
            }
            e.CellStyle.SelectionForeColor = Color.White;
        }

        /// <summary>
        /// Numbers rows and formats both employee amount columns, which hold the strings written by
        /// Load_DGKarmand.
        /// </summary>
        private void DGKarmand_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DGKarmand.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            if (e.ColumnIndex == DGKarmand["DGKarmand_Bedehkar", e.RowIndex].ColumnIndex ||
                e.ColumnIndex == DGKarmand["DGKarmand_Bestankar", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }
        /// <summary>
        /// Works like the supplier painter: an employee credit above zero is drawn red and centred,
        /// and other cells paint normally.
        /// </summary>
        private void DGKarmand_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == DGKarmand["DGKarmand_Bestankar", e.RowIndex].ColumnIndex)
            {
                if (double.Parse(DGKarmand["DGKarmand_Bestankar", e.RowIndex].Value.ToString().Trim().Replace(",", "")) > 0)
                {
                    e.PaintBackground(e.CellBounds, true);
                    TextRenderer.DrawText(e.Graphics, e.FormattedValue.ToString(), e.CellStyle.Font,
                        e.CellBounds, e.CellStyle.ForeColor = Color.Red,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    e.Handled = true;
                }
            }
            e.CellStyle.SelectionForeColor = Color.White;
        }

        /// <summary>
        /// Numbers rows and formats the received-cheque debit column that the bound query supplies.
        /// </summary>
        private void DGDaryaft_Chek_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DGDaryaft_Chek.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            if (e.ColumnIndex == DGDaryaft_Chek["DGDaryaft_Chek_Bedehkar", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }

        /// <summary>
        /// Numbers rows and formats the paid-cheque credit column with thousands separators.
        /// </summary>
        private void DGPardakht_Chek_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DGPardakht_Chek.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            if (e.ColumnIndex == DGPardakht_Chek["DGPardakht_Chek_Bestankar", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }

        /// <summary>
        /// Unlike the buyer, supplier and employee painters, this one tests no value. Every data
        /// cell in the credit column is drawn red.
        /// </summary>
        private void DGPardakht_Chek_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == DGPardakht_Chek["DGPardakht_Chek_Bestankar", e.RowIndex].ColumnIndex)
            {
                // The drawn text is FormattedValue, so it carries the separators added by the
                // CellFormatting handler.
                e.PaintBackground(e.CellBounds, true);
                TextRenderer.DrawText(e.Graphics, e.FormattedValue.ToString(), e.CellStyle.Font,
                    e.CellBounds, e.CellStyle.ForeColor = Color.Red,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Handled = true;

            }
            e.CellStyle.SelectionForeColor = Color.White;
        }

        /// <summary>
        /// Formats only the credit column, because Load_DGSarmayeh fixes the debit column at 0.
        /// </summary>
        private void DGSarmayeh_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DGSarmayeh.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            if (e.ColumnIndex == DGSarmayeh["DGSarmayeh_Bestankar", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }

        /// <summary>
        /// Every capital credit cell is drawn red and centred, whatever its amount.
        /// </summary>
        private void DGSarmayeh_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == DGSarmayeh["DGSarmayeh_Bestankar", e.RowIndex].ColumnIndex)
            {
                e.PaintBackground(e.CellBounds, true);
                TextRenderer.DrawText(e.Graphics, e.FormattedValue.ToString(), e.CellStyle.Font,
                    e.CellBounds, e.CellStyle.ForeColor = Color.Red,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Handled = true;

            }
            // Selected cells in this grid use white text. The red cells bypass this because they
            // are drawn by hand.
            e.CellStyle.SelectionForeColor = Color.White;
        }




        #endregion


    }
}
