/*
 * Validates the form before a save, takes a saved cost sheet off its former dispatch, and keeps
 * the grid totals current while editing. btnSave_Click calls Check_TextBoxs, Check_TarafHesab_Haz
 * and Check_Haz in that order and stops at the first false. Each check shows its own warning
 * before returning false, so the caller only has to reset the cursor.
 * Clear_Old_Hazine_Send_Tolid_Sofaresh runs inside the transaction the save is already using, and
 * it shares the dtSearch field and the s1_class, s2_class and Send_sofaresh_class helpers with the
 * save. The grid handlers write txtMblg_Haz, txtMA and txtDMA, which the save later reads back as
 * its amounts.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Tolid
{
    public partial class frmHaz_Send_Tld_Sofaresh : Form
    {
        // Header checks before a save: a changed record is not saved over, and the dispatch, the
        // date and the cost rows must be there.
        private bool Check_TextBoxs()
        {
            try
            {
                // This applies only to an existing record; a new one has id 0 and skips it.
                // Hazine_Class.Chek_AllReady_Updated is given the snapshot in dt_Old_Update_Haz
                // and the record id. When it returns false, the form closes without saving and the
                // check returns false, so btnSave_Click stops.
                if (ID_tbl_Haz_STld_Sofaresh1 > 0 && !Hazine_Class.Chek_AllReady_Updated(dt_Old_Update_Haz, ID_tbl_Haz_STld_Sofaresh1))
                {
                    // The marker is set before Close() so that it is already in place while the
                    // form's closing events run during that call.
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return false;
                }
                // An empty text short-circuits the || before long.Parse runs. Non-numeric text
                // makes long.Parse throw instead, and the catch below shows the exception message
                // rather than this warning.
                if (txtID_tbl_Send_Tld_Sofaresh.Text.Trim() == "" || long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text.Trim()) <= 0)
                {
                    MsgBox.ShowMessage(0, ".ارسال به تولید سفارشی انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Focus goes to the visible number box, because the id box holds only the id
                    // of the chosen record.
                    txtNumber_Send_Tld_Sofaresh.Focus();
                    return false;
                }
                // tarikh_shamsi.Check_Date decides whether the date text is valid. On failure the
                // whole text is selected so the user can type straight over it.
                if (!tarikh_shamsi.Check_Date(txtDt.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt.Focus();
                    txtDt.SelectAll();
                    return false;
                }
                // This only checks that at least one cost row exists. The account and amount of
                // each row are checked later by Check_Haz.
                if (dgHaz.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".هیچ هزینه ای وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The MA account id is required only when chkMA is ticked. The same empty-text
                // short-circuit guards long.Parse here.
                if (chkMA.Checked && (txtID_tbl_Sarfasl_MA.Text.Trim() == "" || long.Parse(txtID_tbl_Sarfasl_MA.Text.Trim()) <= 0))
                {
                    MsgBox.ShowMessage(0, ".حساب مالیات بر ارزش افزوده انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbName_Hesab_MA.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception counts as failed validation, so a parse error can never let the
                // save go ahead.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        // The credit account (first row of the party grid): a general account that exists, and a
        // detail account when the general one takes details.
        private bool Check_TarafHesab_Haz()
        {
            try
            {
                // Only row 0 of the party grid is read. The first operand of || stops the indexer
                // from running on an empty grid, which would otherwise throw.
                if (dgTarafHesab_Hazine.Rows.Count <= 0 || Convert.ToString(dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value).Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".حساب معین طرف هزینه انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // This lookup uses select, not select_Taransaction. Single quotes in the code are
                // doubled so that the value stays inside the N'...' literal. The result lands in
                // the shared dtSearch field, which later steps overwrite.
                dtSearch = s1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".حساب معین طرف هزینه در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Tafsir_Pazir is converted from text with Convert.ToBoolean, so it must come back
                // as True or False; any other text throws into the catch. When it is true, the
                // detail code in Code_Hst_S2_Bes becomes mandatory.
                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) && Convert.ToString(dgTarafHesab_Hazine["Code_Hst_S2_Bes", 0].Value).Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".حساب تفصیل طرف هزینه انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        // Every cost row needs a general account that exists (and a detail account when it takes
        // details) and an amount above 0.
        private bool Check_Haz()
        {
            try
            {
                for (int i = 0; i < dgHaz.Rows.Count; i++)
                {
                    // This builds a 1-based row label that is spliced into each message; index 0
                    // is shown as row 1.
                    string Radif = " در ردیف " + (i + 1).ToString() + " ";
                    // Convert.ToString turns a null cell into an empty code. An empty code finds
                    // no tbl_Sarfasl row, so the row fails the next check instead of throwing.
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Convert.ToString(dgHaz["Code_HsMt_S2_Bed", i].Value).Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب معین هزینه" + Radif + "نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) && Convert.ToString(dgHaz["Code_Hst_S2_Bed", i].Value).Trim() == "")
                    {
                        MsgBox.ShowMessage(0, ".حساب تفصیل هزینه" + Radif + "انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    double Mblg;
                    // Thousands separators are stripped before parsing, so 1,250,000 reads as
                    // 1250000. Unparsable, zero and negative amounts all fail the row.
                    if (!double.TryParse(Convert.ToString(dgHaz["Mblg_Bed", i].Value).Replace(",", ""), out Mblg) || Mblg <= 0)
                    {
                        MsgBox.ShowMessage(0, ".مبلغ هزینه" + Radif + "نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        // Takes this cost sheet off the dispatch it was saved under (inside the open
        // transaction): that dispatch's cost total, its voucher's project debit row, the voucher
        // rows this sheet wrote there and its receipts' voucher rows all lose the old amount.
        private bool Clear_Old_Hazine_Send_Tolid_Sofaresh()
        {
            try
            {
                // The old dispatch id is read from dtOld_Haz, the record as it was loaded, because
                // the text box already holds the newly chosen dispatch. Passing it through
                // long.Parse and back to text normalises its form for the SQL below.
                string ID_Send_Old = long.Parse(dtOld_Haz.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString()).ToString();
                // Old_Mblg is this sheet's current total over its tbl_Aglm_Haz_STld rows. SUM over
                // no rows comes back NULL, which reads as empty text and becomes 0.
                dtSearch = s2_class.select_Taransaction("select sum(Mblg_Bed) as Mablag_Hazine from tbl_Aglm_Haz_STld where ID_tbl_Haz_STld_Sofaresh=" + ID_tbl_Haz_STld_Sofaresh1.ToString());
                double Old_Mblg = dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Mablag_Hazine"].ToString() != "" ? double.Parse(dtSearch.Rows[0]["Mablag_Hazine"].ToString()) : 0;

                // This is the old dispatch's new cost total: every other sheet on it, leaving out
                // rows with Trns_F_Old set. For example, with sheets of 300 and 500 on the
                // dispatch and this one being the 500, its Mblg_Haz becomes 300.
                dtSearch = s2_class.select_Taransaction("select sum(Mblg_Bed) as Mablag_Hazine from tbl_Aglm_Haz_STld where Trns_F_Old=0 AND ID_tbl_Send_Tld_Sofaresh=" + ID_Send_Old + " and ID_tbl_Haz_STld_Sofaresh!=" + ID_tbl_Haz_STld_Sofaresh1.ToString());
                Send_sofaresh_class._Mblg_Haz = dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Mablag_Hazine"].ToString() != "" ? double.Parse(dtSearch.Rows[0]["Mablag_Hazine"].ToString()) : 0;
                Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = long.Parse(ID_Send_Old);
                // A helper failure here returns false rather than throwing. btnSave_Click stops as
                // soon as it sees the false.
                if (!Send_sofaresh_class.Update_Mblg_Haz_Taransaction()) return false;

                // This finds the old dispatch's own tbl_S2 row inside its tbl_S1: the row created
                // with the dispatch id that points at the dispatch's tbl_Tld_Prj.
                dtSearch = s1_class.select_Taransaction(@"select Bedehkar_S2,ID_tbl_S2 from tbl_Send_Tld_Sofaresh
                                                inner join tbl_S2 on tbl_Send_Tld_Sofaresh.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                                  and tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=tbl_S2.Created_By_Tb_I_S2
                                                where tbl_S2.Name_tbl_Self_Hesab_S2=N'tbl_Tld_Prj'
                                                and tbl_S2.ID_tbl_Self_Hesab_S2=tbl_Send_Tld_Sofaresh.ID_tbl_Tld_Prj
                                                and tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + ID_Send_Old);
                if (dtSearch.Rows.Count > 0)
                {
                    // The sheet total is subtracted from that row's debit; for example, 2,000 with
                    // an Old_Mblg of 500 becomes 1,500. When no such row exists, nothing is
                    // adjusted.
                    s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[0]["Bedehkar_S2"].ToString()) - Old_Mblg;
                    s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S2"].ToString());
                    if (!s2_class.Update_Bedehkar_S2_Taransaction()) return false;
                }
                // This removes, one by one, the rows this sheet created inside the old dispatch's
                // tbl_S1. The rows in the sheet's own tbl_S1 are deleted later by btnSave_Click,
                // through dt_Old_S.
                dtSearch = s1_class.select_Taransaction("select ID_tbl_S2 from tbl_S2 inner join tbl_Send_Tld_Sofaresh on tbl_S2.ID_tbl_S1=tbl_Send_Tld_Sofaresh.ID_tbl_S1 where tbl_S2.Created_By_Tb_N_S2=N'tbl_Haz_STld_Sofaresh' and tbl_S2.Created_By_Tb_I_S2=" + ID_tbl_Haz_STld_Sofaresh1.ToString() + " and tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + ID_Send_Old);
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());
                    if (!s2_class.Delete_Taransaction()) return false;
                }
                // The query covers every tbl_S2 row created by a tbl_Daryaft_Tld_Sofaresh record
                // that belongs to the old dispatch.
                dtSearch = s1_class.select_Taransaction(@"select Bedehkar_S2,Bestankar_S2,ID_tbl_S2 from tbl_Daryaft_Tld_Sofaresh
                                                inner join tbl_S2 on tbl_Daryaft_Tld_Sofaresh.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                                  and tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh=tbl_S2.Created_By_Tb_I_S2
                                                where tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + ID_Send_Old);
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());
                    // A side is reduced only when it is above 0, so a row that is purely debit or
                    // purely credit keeps its zero side. Both non-zero sides drop by the same
                    // Old_Mblg.
                    if (double.Parse(dtSearch.Rows[i]["Bedehkar_S2"].ToString()) > 0)
                    {
                        s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[i]["Bedehkar_S2"].ToString()) - Old_Mblg;
                        if (!s2_class.Update_Bedehkar_S2_Taransaction()) return false;
                    }
                    if (double.Parse(dtSearch.Rows[i]["Bestankar_S2"].ToString()) > 0)
                    {
                        s2_class._Bestankar_S2 = double.Parse(dtSearch.Rows[i]["Bestankar_S2"].ToString()) - Old_Mblg;
                        if (!s2_class.Update_Bestankar_S2_Taransaction()) return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        // Totals the cost rows into txtMblg_Haz. With value added tax ticked, calc_Malyat says
        // which box was typed in: "mablagh" keeps the amount and derives the percentage,
        // "darsad" keeps the percentage and derives the amount.
        private void dgHaz_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Jam is the sum of every row and is recomputed in full on each edit, so deleted
                // or changed rows never leave a stale total.
                double Jam = 0;
                for (int i = 0; i < dgHaz.Rows.Count; i++)
                {
                    double Mblg;
                    // A cell that does not parse counts as 0 and is rewritten as 0. After any edit
                    // the grid therefore holds only formatted numbers, which Check_Haz and the
                    // save can parse again.
                    if (!double.TryParse(Convert.ToString(dgHaz["Mblg_Bed", i].Value).Replace(",", ""), out Mblg)) Mblg = 0;
                    // The format #,##0.## groups thousands and keeps at most two decimals; for
                    // example, 1250000.5 is shown as 1,250,000.5.
                    dgHaz["Mblg_Bed", i].Value = Mblg.ToString("#,##0.##");
                    Jam += Mblg;
                }
                txtMblg_Haz.Text = Jam.ToString("#,##0.##");
                // When chkMA is unticked, both MA boxes are reset to 0, so the save's MA rows are
                // skipped because their amount is not above 0.
                if (!chkMA.Checked)
                {
                    txtMA.Text = "0";
                    txtDMA.Text = "0";
                    return;
                }
                double MA, DMA;
                if (!double.TryParse(txtMA.Text.Replace(",", ""), out MA)) MA = 0;
                if (!double.TryParse(txtDMA.Text.Replace(",", ""), out DMA)) DMA = 0;
                // Only the value darsad takes the first branch; anything else derives the
                // percentage. With darsad, Jam 1,250,000 and DMA 9 give MA 112,500. Otherwise, MA
                // 90,000 over Jam 1,000,000 gives DMA 9, and a Jam of 0 gives 0 to avoid dividing
                // by zero.
                if (calc_Malyat == "darsad")
                    txtMA.Text = Math.Round(Jam * DMA / 100).ToString("#,##0");
                else
                    txtDMA.Text = Jam > 0 ? Math.Round(MA * 100 / Jam, 2).ToString() : "0";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // The amount cell takes digits only (and a decimal point).
        private void dgHaz_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The handler is detached first because the grid can hand back the same editing
            // control for another column, and that control should not keep a handler from an
            // earlier edit. It is attached again only for the Mblg_Bed column.
            e.Control.KeyPress -= Mblg_Bed_KeyPress;
            if (dgHaz.CurrentCell != null && dgHaz.CurrentCell.ColumnIndex == dgHaz.Columns["Mblg_Bed"].Index)
                e.Control.KeyPress += Mblg_Bed_KeyPress;
        }

        private void Mblg_Bed_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace still pass. Any text that TryParse later
            // rejects is turned into 0 by dgHaz_CellEndEdit.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        // Insert adds a cost row, Delete removes the current one, Enter edits the current cell.
        private void dgHaz_KeyDown(object sender, KeyEventArgs e)
        {
            // Each shortcut goes through the button's PerformClick, so it follows the same code
            // and Enabled state as a mouse click.
            if (e.KeyCode == Keys.Insert && btnAdd_Haz.Enabled) btnAdd_Haz.PerformClick();
            else if (e.KeyCode == Keys.Delete && btnDel_Haz.Enabled && dgHaz.CurrentRow != null) btnDel_Haz.PerformClick();
            else if (e.KeyCode == Keys.Enter && dgHaz.CurrentCell != null)
            {
                // Setting Handled stops the grid's default Enter move to the next row.
                // BeginEdit(true) opens the cell with its text selected.
                e.Handled = true;
                dgHaz.BeginEdit(true);
            }
        }
    }
}
