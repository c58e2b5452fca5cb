/*
 * Runs the arithmetic and actions of a form that handles both service sales and sale returns.
 * DG_F_CellEndEdit recomputes every grid line and the totals under the grid. txtPors_Mbg_Leave and
 * rdo1_CheckedChanged handle the agent's commission in its two modes, while Check_Factor,
 * Save_TarafHesab and Update_Last_P_F_Khedmat support saving. The per-row Old_* arrays and the
 * Old_PorsantMojry_* fields hold the values last written, so a recalculation can tell which member
 * of a linked percentage/amount pair the user changed. In the email handlers and btnNagd_Click,
 * Type_Call_This_Page picks between the sale tables (tbl_FF_KHed, receipts) and the return tables
 * (tbl_FFB_KHed, payments), both keyed by ID_tbl_FF_KHed1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;
using EvlaLix.Amaliyat_Maly;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat : Form
    {

        /// <summary>
        /// Turns a cell value or box text into a number, and every method here reads amounts
        /// through it. A null value or text that does not parse gives 0, so a blank cell counts as
        /// zero rather than raising an error. The parse uses the current culture's number format.
        /// </summary>
        private static double Num(object Value)
        {
            double d;
            // Commas are removed before parsing because the totals are written with the N0 format,
            // which adds group separators. For example, txtMablagh_Koll holding "1,250,000" reads
            // back as 1250000, so txtPors_Mbg_Leave can reuse the formatted boxes as inputs.
            return Value != null && double.TryParse(Value.ToString().Trim().Replace(",", ""), out d) ? d : 0;
        }

        /// <summary>
        /// Brings every service line and the pro-forma totals in step. Per line: total = quantity
        /// × price; of the discount pair the changed one sets the other (percentage × total / 100,
        /// or amount × 100 / total); after discount, unit price after discount, tax and levy by
        /// their percentages, net; and in per-line mode (rdo2) the agent's commission from its
        /// percentage or amount. Then the totals under the grid, the cash discount and what is
        /// left to pay, and the marketer's commission. Called with null arguments after loads.
        /// </summary>
        private void DG_F_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception shows its message in a warning box. The rows after the failing one are
            // then not recalculated, and the total boxes keep their previous values.
            try
            {
                // The row count serves both as the loop bound and as the length of the per-row
                // memory arrays, so row r always uses slot r of each Old_* array.
                int n = DG_F.Rows.Count;
                // The arrays are resized only when the row count changes. Array.Resize creates the
                // array when it is null, keeps existing entries by index, drops entries from the
                // end when shrinking, and fills new slots with 0.
                if (Tedad_Radif_Str == null || Tedad_Radif_Str.Length != n)
                {
                    Array.Resize(ref Tedad_Radif_Str, n);
                    Array.Resize(ref Old_Mablagh_Kol, n);
                    Array.Resize(ref Old_Takhfif_Radif_Megdar_Khedmat, n);
                    Array.Resize(ref Old_Takhfif_Radif_Darsad_Khedmat, n);
                    Array.Resize(ref Old_Porsant_Megdar, n);
                    Array.Resize(ref Old_Porsant_Darsad, n);
                }
                // These accumulate over all rows and become the totals under the grid. Khales is
                // the net before the cash discount, and Porsant is the per-line commission sum.
                double Kol_Tedad = 0, Koll = 0, Takhfifat = 0, Maliyat = 0, Avarez = 0, Khales = 0, Porsant = 0;
                for (int r = 0; r < n; r++)
                {
                    // The parsed quantity is stored per row because it is used again for the unit
                    // price after discount and for the quantity total.
                    Tedad_Radif_Str[r] = Num(DG_F["Tedad", r].Value);
                    // The line total is rounded to a whole amount with Math.Round's default
                    // to-even rule. For example, 3 × 12,500 gives 37,500, and 2.5 × 3 = 7.5 rounds
                    // to 8, while 0.5 × 5 = 2.5 rounds to 2.
                    double Kol = Math.Round(Tedad_Radif_Str[r] * Num(DG_F["P_F_Khedmat", r].Value));
                    double Megdar = Num(DG_F["Takhfif_Radif_Megdar_Khedmat", r].Value);
                    double Darsad = Num(DG_F["Takhfif_Radif_Darsad_Khedmat", r].Value);
                    // A zero total clears both discount fields. The percentage sets the amount
                    // when the percentage differs from the last one written, or when the total
                    // changed while the amount did not, so a quantity or price edit keeps the
                    // percentage. Otherwise the amount sets the percentage, to two decimals.
                    // Example: total 200,000 and 10% gives 15,000... rather, 20,000; typing 15,000
                    // gives 7.5%; doubling the total to 400,000 then gives 30,000. On the first
                    // pass the memory is 0, so a nonzero percentage recomputes the amount.
                    if (Kol == 0) { Megdar = 0; Darsad = 0; }
                    else if (Darsad != Old_Takhfif_Radif_Darsad_Khedmat[r] || (Kol != Old_Mablagh_Kol[r] && Megdar == Old_Takhfif_Radif_Megdar_Khedmat[r]))
                        Megdar = Math.Round(Kol * Darsad / 100);
                    else
                        Darsad = Math.Round(Megdar * 100 / Kol, 2);
                    // Nothing limits the discount amount here, so an amount larger than the line
                    // total leaves a negative after-discount value, and that value flows on into
                    // tax, levy and net.
                    double PasAz = Kol - Megdar;
                    // Tax and levy are percentages of the after-discount amount, each rounded on
                    // its own. Example: after discount 180,000 with 9% tax gives 16,200, and a 0%
                    // levy gives 0.
                    double Mbg_MA = Math.Round(PasAz * Num(DG_F["MA_Radf_K", r].Value) / 100);
                    double Mbg_AV = Math.Round(PasAz * Num(DG_F["AV_Radf_K", r].Value) / 100);
                    // Computed values go back into the cells as plain strings without group
                    // separators. Num reads them the same way on the next pass.
                    DG_F["Mablagh_Kol_Radif", r].Value = Kol.ToString();
                    DG_F["Takhfif_Radif_Megdar_Khedmat", r].Value = Megdar.ToString();
                    DG_F["Takhfif_Radif_Darsad_Khedmat", r].Value = Darsad.ToString();
                    DG_F["Mablagh_PasAz_Takhfif_Radif", r].Value = PasAz.ToString();
                    // Zero quantity gives a unit price after discount of 0 instead of a division
                    // by zero. Example: 180,000 over 3 units is 60,000.
                    DG_F["Fi_Ba_Takh", r].Value = (Tedad_Radif_Str[r] == 0 ? 0 : Math.Round(PasAz / Tedad_Radif_Str[r])).ToString();
                    DG_F["Mbg_MA_Radf_K", r].Value = Mbg_MA.ToString();
                    DG_F["Mbg_AV_Radf_K", r].Value = Mbg_AV.ToString();
                    // The line net is the after-discount amount plus tax plus levy, which is the
                    // same sum added into Khales below.
                    DG_F["Mablagh_Khales_Radif", r].Value = (PasAz + Mbg_MA + Mbg_AV).ToString();
                    double Pors_Mbg = Num(DG_F["Pors_Mbg_Rdf", r].Value), Pors_Dr = Num(DG_F["Pors_Dr_Rdf", r].Value);
                    // The per-line commission exists only in rdo2 mode, on a row that has a
                    // nonzero agent ID and a nonzero after-discount amount. Otherwise both fields
                    // are zeroed, which is how switching to rdo1 clears them. Unlike the discount
                    // pair, the amount follows the percentage whenever the amount cell was not
                    // edited. Example: 180,000 at 5% gives 9,000; typing 12,000 with the
                    // percentage unchanged gives 6.67%.
                    if (!rdo2.Checked || Num(DG_F["ID_tbl_TarafHesab_Moj_Rdf", r].Value) == 0 || PasAz == 0) { Pors_Mbg = 0; Pors_Dr = 0; }
                    else if (Pors_Dr != Old_Porsant_Darsad[r] || (Pors_Mbg == Old_Porsant_Megdar[r]))
                        Pors_Mbg = Math.Round(PasAz * Pors_Dr / 100);
                    else
                        Pors_Dr = Math.Round(Pors_Mbg * 100 / PasAz, 2);
                    DG_F["Pors_Mbg_Rdf", r].Value = Pors_Mbg.ToString();
                    DG_F["Pors_Dr_Rdf", r].Value = Pors_Dr.ToString();
                    // The memory is updated only after the cells are written, so the next call
                    // compares the user's edit against exactly what this pass displayed. Skipping
                    // this would make every pass treat the percentages as freshly changed.
                    Old_Mablagh_Kol[r] = Kol;
                    Old_Takhfif_Radif_Megdar_Khedmat[r] = Megdar;
                    Old_Takhfif_Radif_Darsad_Khedmat[r] = Darsad;
                    Old_Porsant_Megdar[r] = Pors_Mbg;
                    Old_Porsant_Darsad[r] = Pors_Dr;
                    // Each row adds its own rounded values, so the totals equal the sum of what
                    // the grid shows rather than a rounding of unrounded sums.
                    Kol_Tedad += Tedad_Radif_Str[r];
                    Koll += Kol;
                    Takhfifat += Megdar;
                    Maliyat += Mbg_MA;
                    Avarez += Mbg_AV;
                    Khales += PasAz + Mbg_MA + Mbg_AV;
                    Porsant += Pors_Mbg;
                }
                // The cash discount is typed by the user and is not derived here. It only reduces
                // the amount to pay and is added to the discount total.
                double Takhfif_Nagdi = Num(txtTakhfif_Nagdi_Megdar_Factor.Text);
                txtKol_Tedad.Text = Kol_Tedad.ToString();
                // The totals are written with N0 grouping. txtPors_Mbg_Leave and the email
                // handlers parse them back after stripping the commas.
                txtMablagh_Koll.Text = Koll.ToString("N0");
                txtMablagh_Takhfif_RadifHaye_KalaHa.Text = Takhfifat.ToString("N0");
                // The combined discount is the line discounts plus the cash discount. Example:
                // 50,000 on the lines and 10,000 cash shows 60,000.
                txtJam_Takhfifat.Text = (Takhfifat + Takhfif_Nagdi).ToString("N0");
                txtMablagh_Maliyat.Text = Maliyat.ToString("N0");
                txtMablagh_Avarez.Text = Avarez.ToString("N0");
                txtMablagh_Khales_Radif.Text = Khales.ToString("N0");
                // Both boxes receive the net minus the cash discount. btnNagd_Click later
                // overwrites txtBagimande with the remaining balance stored with the invoice.
                txtCount_Kol_Mablagh2.Text = (Khales - Takhfif_Nagdi).ToString("N0");
                txtBagimande.Text = (Khales - Takhfif_Nagdi).ToString("N0");
                // In rdo1 mode the commission total is left alone here, because txtPors_Mbg_Leave
                // writes it from the whole-pro-forma boxes.
                if (rdo2.Checked) txtJam_Porsant.Text = Porsant.ToString("N0");
                // This runs last, after every total box has been refreshed by this pass.
                Mohasebe_Darsad_Forosh_Bazaryab();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The agent's commission on the whole pro-forma (rdo1): the percentage or the amount the
        /// user left sets the other, against the total after line discounts; it is also the
        /// commission total.
        /// </summary>
        private void txtPors_Mbg_Leave(object sender, EventArgs e)
        {
            // The commission base is the gross total minus the line discounts only; the cash
            // discount, tax and levy are not part of it. Example: 1,000,000 minus 50,000 gives
            // 950,000, and 2% of that is 19,000.
            double Mbg = Num(txtMablagh_Koll.Text) - Num(txtMablagh_Takhfif_RadifHaye_KalaHa.Text);
            double Drsd = Num(txtPors_Drsd.Text), Pors = Num(txtPors_Mbg.Text);
            // Outside rdo1 mode, or with a base of zero or less, both boxes are zeroed. The
            // percentage sets the amount when it changed since the last pass or when the amount is
            // unchanged. Otherwise a newly typed amount sets the percentage, to two decimals:
            // 28,500 on 950,000 gives 3.
            if (!rdo1.Checked || Mbg <= 0) { Drsd = 0; Pors = 0; }
            else if (Drsd != Old_PorsantMojry_Darsad || Pors == Old_PorsantMojry_Megdar) Pors = Math.Round(Mbg * Drsd / 100);
            else Drsd = Math.Round(Pors * 100 / Mbg, 2);
            txtPors_Drsd.Text = Drsd.ToString();
            txtPors_Mbg.Text = Pors.ToString();
            // These fields play the role the Old_Porsant_* arrays play for the lines, letting the
            // next call see which of the two boxes the user edited.
            Old_PorsantMojry_Darsad = Drsd;
            Old_PorsantMojry_Megdar = Pors;
            if (rdo1.Checked) txtJam_Porsant.Text = Pors.ToString("N0");
        }

        /// <summary>
        /// The agent's commission is either for the whole pro-forma (rdo1: agent and
        /// percentage/amount boxes) or per line (rdo2: the line columns).
        /// </summary>
        private void rdo1_CheckedChanged(object sender, EventArgs e)
        {
            // This runs whenever rdo1 gains or loses its check. The agent selector and the
            // whole-pro-forma boxes are usable only in rdo1 mode.
            cmbTarafHesab_Moj.Enabled = rdo1.Checked;
            txtPors_Drsd.Enabled = rdo1.Checked;
            txtPors_Mbg.Enabled = rdo1.Checked;
            // In rdo1 mode the per-line commission columns are read-only, so the user cannot enter
            // commission in both places at once.
            DG_F.Columns["Pors_Dr_Rdf"].ReadOnly = rdo1.Checked;
            DG_F.Columns["Pors_Mbg_Rdf"].ReadOnly = rdo1.Checked;
            // The values of the mode being left are cleared, so only the active mode's commission
            // survives into the totals.
            if (rdo1.Checked)
                for (int r = 0; r < DG_F.Rows.Count; r++)
                {
                    DG_F["Pors_Dr_Rdf", r].Value = "0";
                    DG_F["Pors_Mbg_Rdf", r].Value = "0";
                }
            else
            {
                txtPors_Drsd.Text = "0";
                txtPors_Mbg.Text = "0";
            }
            // The grid pass runs first and zeroes or recomputes the per-line commission, writing
            // the total in rdo2 mode. The box pass then does the same for the whole pro-forma and
            // writes the total in rdo1 mode. Null arguments are passed because neither handler
            // reads its sender or event arguments.
            DG_F_CellEndEdit(null, null);
            txtPors_Mbg_Leave(null, null);
        }

        /// <summary>
        /// A pro-forma needs at least one line, and every line a service, a positive quantity and
        /// a price.
        /// </summary>
        private bool Check_Factor()
        {
            // An empty grid is rejected before any row is checked.
            if (DG_F.Rows.Count == 0)
            {
                MsgBox.ShowMessage(0, ".هیچ خدمتی انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
            for (int r = 0; r < DG_F.Rows.Count; r++)
            {
                // The service ID and the quantity must be positive, while a price of zero is
                // accepted and only a negative price is rejected. Blank or non-numeric cells parse
                // as 0, so a line with no service or no quantity fails. Only the first bad row is
                // reported, with its row number counted from 1.
                if (Num(DG_F["ID_tbl_Khedmat", r].Value) <= 0 || Num(DG_F["Tedad", r].Value) <= 0 || Num(DG_F["P_F_Khedmat", r].Value) < 0)
                {
                    MsgBox.ShowMessage(0, ".خدمت، تعداد یا مبلغ در ردیف " + (r + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds a blank service line under the last one.
        /// </summary>
        private void DG_Add_Rows()
        {
            // Adding the row is handled entirely by the shared Factor_Grid helper.
            Factor_Grid.Add_Row(DG_F);
        }

        /// <summary>
        /// Shows the service's name, unit, tax/levy and prices in the boxes under the grid.
        /// </summary>
        private void Show_Seleted_Rows_Information(long ID_tbl_Khedmat)
        {
            try
            {
                // The five boxes are passed in the order the helper takes them, with T4 before T3.
                // Any error from the lookup is shown in a warning box instead of propagating to
                // the caller.
                Factor_Grid.Show_Khedmat_Information(ID_tbl_Khedmat, T1, T2, T4, T3, T5);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Stores each line's price as the service's last sale price.
        /// </summary>
        private void Update_Last_P_F_Khedmat()
        {
            try
            {
                // One instance is reused for every row; its ID and price fields are overwritten
                // before each update call.
                ClassLayer.Amaliyat_Paye.tbl_Khedmat_Class Khedmat_class = new ClassLayer.Amaliyat_Paye.tbl_Khedmat_Class();
                for (int r = 0; r < DG_F.Rows.Count; r++)
                {
                    // long.Parse throws on a blank or non-numeric ID. The catch then shows the
                    // message, and rows already updated keep their new price while the rest are
                    // skipped.
                    Khedmat_class._ID_tbl_Khedmat = long.Parse(DG_F["ID_tbl_Khedmat", r].Value.ToString().Trim());
                    Khedmat_class._P_F_Khedmat = Num(DG_F["P_F_Khedmat", r].Value);
                    Khedmat_class.Update_P_F_Khedmat();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fills dtSearch with the services whose name, code or identifier contains the search box
        /// text. The column aliases end in _DGSearch because DGSearch_CellClick reads the ID under
        /// that name.
        /// </summary>
        private void Show_Khedmat_List(string Name_Khedmat)
        {
            try
            {
                // A blank search box lists every service.
                if (txtSearch.Text.Trim() == "")
                {
                    dtSearch = khedmat_class.select("select ID_tbl_Khedmat as ID_tbl_Khedmat_DGSearch,\r\n" +
                                              "                                                      Name_Khedmat as Name_Khedmat_DGSearch,\r\n" +
                                              "                                                      Cde_Khedmat as Cde_Khedmat_DGSearch,\r\n" +
                                              "                                                      Shenase_Khedmat\r\n" +

                                              "                                                      from tbl_Khedmat");
                }
                else
                {
                    // Single quotes are doubled so that a name containing an apostrophe stays
                    // inside the N'…' literal. The % on both sides makes each LIKE a
                    // contains-match.
                    string Search_Text = txtSearch.Text.Trim().Replace("'", "''");
                    dtSearch = khedmat_class.select("select ID_tbl_Khedmat as ID_tbl_Khedmat_DGSearch,\r\n" +
                                                          "                                                      Name_Khedmat as Name_Khedmat_DGSearch,\r\n" +
                                                          "                                                      Cde_Khedmat as Cde_Khedmat_DGSearch,\r\n" +
                                                          "                                                      Shenase_Khedmat\r\n" +

                                                          "                                                      from tbl_Khedmat\r\n" +
                                                          "                                                      where (Name_Khedmat LIKE N'%" + Search_Text + "%' OR Cde_Khedmat LIKE N'%" + Search_Text + "%' OR Shenase_Khedmat LIKE N'%" + Search_Text + "%')");
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void DGSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row, where RowIndex is -1, and clicks on an empty grid do
            // nothing.
            if (DGSearch.Rows.Count <= 0 || e.RowIndex < 0)
                return;
            try
            {
                if (!(DGSearch.Rows.Count > 0))
                    return;
                // The ID is read from the current row, which the click has just moved to. A blank
                // ID makes long.Parse throw, and the catch shows that error.
                Show_Seleted_Rows_Information(long.Parse(DGSearch["ID_tbl_Khedmat_DGSearch", DGSearch.CurrentRow.Index].Value.ToString().Trim()));
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

         /// <summary>
         /// Registers the typed name as a new counterparty and puts its generated code in
         /// txtDev_Code_TarafHesab and its ID in tID_tbl_TarafHesab. It returns false, and keeps
         /// the name selected for correction, on any rejection.
         /// </summary>
         private bool Save_TarafHesab()
        {
            try
            {
                // The first rejection is a name that already exists as a counterparty. The user is
                // then sent back to the combo box with its text selected.
                dtSearch = Tarafhesab_class.select("select Name_TarafHesab from tbl_TarafHesab where Name_TarafHesab=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "نام طرف حساب قبلا در سیستم به ثبت رسیده است، از لیست طرف حساب ها انتخاب نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The name must also not match an existing account heading; the message quotes
                // that heading's code.
                dtSearch = Tarafhesab_class.select("select Code_Hesab_Sarfasl from tbl_Sarfasl where Name_Hesab_Sarfasl=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " نام طرف حساب قبلا در سرفصل های حسابداری با کد " + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString() + " به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // Each pass takes the highest existing code plus one, or 1000 when the table has
                // no code yet, then checks through s1_class whether that code is taken. The loop
                // repeats until it finds a free code. Example: a highest code of 1057 gives 1058.
                int Z = 1;
                while (Z == 1)
                {
                    dtSearch = Tarafhesab_class.select("select MAX(Code_TarafHesab) as Last_Code_TarafHesab from tbl_TarafHesab");
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Code_TarafHesab"].ToString() != "")
                        txtDev_Code_TarafHesab.Text = (long.Parse(dtSearch.Rows[0]["Last_Code_TarafHesab"].ToString()) + 1).ToString();
                    else
                        txtDev_Code_TarafHesab.Text = "1000";

                    dtSearch1 = s1_class.select("select Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=" + long.Parse(txtDev_Code_TarafHesab.Text.Trim()));
                    if (dtSearch1.Rows.Count > 0)
                        Z = 1;
                    else
                        Z = 0;
                }

                // Codes are limited to 1000 through 999999999999999, and a code past the upper
                // bound is refused.
                if (long.Parse(txtDev_Code_TarafHesab.Text.Trim()) > 999999999999999)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "کد تولید شده برای طرف حساب به حداکثر مقدار خودش رسیده است. محدوده کد طرف حساب 1000 - 999999999999999", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The free code is checked once more just before saving. If the code was taken in
                // the meantime, the method stops instead of creating a duplicate.
                dtSearch = Tarafhesab_class.select("select Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=" + long.Parse(txtDev_Code_TarafHesab.Text.Trim()));
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد طرف حساب قبلا در سیستم به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The new counterparty is saved with the type "Moshtary".
                if (Tarafhesab_class.Save_TarafHesab(cmbTarafHesab_Factor.Text.Trim(), long.Parse(txtDev_Code_TarafHesab.Text.Trim()), "Moshtary") == false) return false;

                // The new record's ID is found by name, which the first check made unique. If no
                // row comes back, Rows[0] throws and the catch reports the error.
                dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_TarafHesab where 
                                                            Name_TarafHesab=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                tID_tbl_TarafHesab.Text = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();

                // A blank or zero ID counts as a failed save, and the ID box is reset to "0" for
                // any later check.
                if (tID_tbl_TarafHesab.Text == "" || tID_tbl_TarafHesab.Text == "0")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ثبت طرفحساب در سیستم", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.SelectAll();
                    tID_tbl_TarafHesab.Text = "0";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // On any exception the ID box is reset to "0" and the status label shows the
                // failure, so callers can tell that no counterparty was registered.
                tID_tbl_TarafHesab.Text = "0";
                LState.Text = "خطا در ثبت طرف حساب فاکتور.";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        private void EmailCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                // Emailing needs a saved invoice; with no ID the click does nothing. At most one
                // of the two branches below runs, chosen by Type_Call_This_Page.
                if (ID_tbl_FF_KHed1 > 0)
                {
                    if(Type_Call_This_Page == "frmForosh_Khedmat")
                    {
                        // The wait cursor is application-wide, so every exit path, including the
                        // catch, sets it back to false.
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        // This fetches the invoice's print data. An empty result means the invoice
                        // no longer exists, and the method stops with a warning.
                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print", "Print_f", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1, "frmForosh_Khedmat");
                        if( 0 >= dtSearch1.Rows.Count )
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }
                        String s = "";
                        String s1 = "";
                        // When the settings row asks for it, the counterparty's overall balance is
                        // added as a text line, formatted with "#,0" and followed by its balance
                        // type.
                        if(Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(tID_tbl_TarafHesab.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmForosh_Khedmat");
                            if( 0 < dtSearch.Rows.Count)
                            {
                                s = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s = "مانده کلی طرفحساب :" + s + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            // Two condition fragments joined by '@' are passed to the balance
                            // procedure. Both limit entries to this counterparty up to the invoice
                            // date, and the second also limits them to entries created by this
                            // invoice. They come from the loaded invoice row,
                            // dtOld_Factor_Khedmat.Rows[0], so that row must be present.
                            s1 = "AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FF_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") ";
                            s1 += "@AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FF_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") AND(tbl_S2.Created_By_Tb_N_S2='tbl_FF_KHed')AND(tbl_S2.Created_By_Tb_I_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_FF_KHed"].ToString() + ")";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd", 0, GlobalVars.Global_ID_tbl_SalMaly, s1, "frmForosh_Khedmat");
                            s1 = "";
                            if (0 < dtSearch.Rows.Count)
                            {
                                s1 = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s1 = "مانده از قبل طرفحساب :" + s1 + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        // The report receives both balance lines joined by '@'. Either line may be
                        // empty when its setting is off or its query returned nothing.
                        s = s + "@" + s1;
                        // The footer text is the amount box, then '*', then the remaining amount
                        // in words, then the currency label. txtBagimande must parse after
                        // removing commas, otherwise double.Parse throws and the catch handles it.
                        String s3 = txtCount_Kol_Mablagh3.Text + "*";
                        s3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        s3 += " ریال";
                        // The A5 report layout is used here; EmailCustomer1_Click builds the same
                        // email with the "Factor_Khedmat" layout.
                        EvlaLix.Reports.Report_To_SendEmail rpt_Kharid_Khedmat = new EvlaLix.Reports.Report_To_SendEmail(dtSearch1, "چاپ فاکتور فروش خدمت", s, s3, "Factor_Khedmat_A5");
                        // The report returns the name of the file it created. An empty name means
                        // the file could not be made, and nothing is sent.
                        s = rpt_Kharid_Khedmat.GetFileName_To_SendEmail().ToString();
                        if(s == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }






                        // s now holds the created file name, which is passed as the attachment.
                        // "Customer" selects the manager as recipient. The invoice id and the table
                        // name tie the message to this invoice.
                        var obj = new ClassLayer.SmsEmail_Class(dtSearch1, "Customer", long.Parse(tID_tbl_TarafHesab.Text), cmbTarafHesab_Factor.Text.Trim(), ID_tbl_FF_KHed1, "tbl_FF_KHed", "فاکتور فروش خدمت", s);

                        // SendEmail returns a status text, which is shown to the user as is.
                        FarsiMessageBox.MsgBox.ShowMessage(0, obj.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);




                        System.Windows.Forms.Application.UseWaitCursor = false;
                    }
                    // The return branch mirrors the sale branch but reads the return print
                    // procedure, the Dt_FFB_KHed and ID_tbl_FFB_KHed columns, and entries created
                    // by tbl_FFB_KHed.
                    if(Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat")
                    {
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FFB_KHed_To_Print", "Print_f", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1, "frmForosh_Khedmat");
                        if (0 >= dtSearch1.Rows.Count)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }
                        String s = "";
                        String s1 = "";
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(tID_tbl_TarafHesab.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmForosh_Khedmat");
                            if (0 < dtSearch.Rows.Count)
                            {
                                s = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s = "مانده کلی طرفحساب :" + s + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            s1 = "AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FFB_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") ";
                            s1 += "@AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FFB_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") AND(tbl_S2.Created_By_Tb_N_S2='tbl_FFB_KHed')AND(tbl_S2.Created_By_Tb_I_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_FFB_KHed"].ToString() + ")";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd", 0, GlobalVars.Global_ID_tbl_SalMaly, s1, "frmForosh_Khedmat");
                            s1 = "";
                            if (0 < dtSearch.Rows.Count)
                            {
                                s1 = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s1 = "مانده از قبل طرفحساب :" + s1 + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        s = s + "@" + s1;
                        String s3 = txtCount_Kol_Mablagh3.Text + "*";
                        s3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        s3 += " ریال";
                        // The return report uses the A5 return layout.
                        EvlaLix.Reports.Report_To_SendEmail rpt_BargashtAz_Khedmat = new EvlaLix.Reports.Report_To_SendEmail(dtSearch1, "چاپ فاکتور برگشت از فروش خدمت", s, s3, "BargashtAz_Khedmat_A5");
                        s = rpt_BargashtAz_Khedmat.GetFileName_To_SendEmail().ToString();
                        if (s == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }

                        // The message is tied to the return table and carries the return title.
                        var obj = new ClassLayer.SmsEmail_Class(dtSearch1, "Customer", long.Parse(tID_tbl_TarafHesab.Text), cmbTarafHesab_Factor.Text.Trim(), ID_tbl_FF_KHed1, "tbl_FFB_KHed", "برگشت فروش خدمت", s);
                        FarsiMessageBox.MsgBox.ShowMessage(0, obj.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);




                        System.Windows.Forms.Application.UseWaitCursor = false;

                    }

                }


            }
            catch (Exception ex)
            {
                System.Windows.Forms.Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }

        /// <summary>
        /// This builds the same email as EmailCustomer_Click, step for step. The only difference is
        /// that the reports use the non-A5 layouts, "Factor_Khedmat" and "BargashtAz_Khedmat".
        /// </summary>
        private void EmailCustomer1_Click(object sender, EventArgs e)
        {

            try
            {
                if (ID_tbl_FF_KHed1 > 0)
                {
                    if (Type_Call_This_Page == "frmForosh_Khedmat")
                    {
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        // An empty print result means the sale invoice was removed, so the method
                        // warns and stops.
                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print", "Print_f", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1, "frmForosh_Khedmat");
                        if (0 >= dtSearch1.Rows.Count)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }
                        String s = "";
                        String s1 = "";
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(tID_tbl_TarafHesab.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmForosh_Khedmat");
                            if (0 < dtSearch.Rows.Count)
                            {
                                s = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s = "مانده کلی طرفحساب :" + s + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            // These are the same two '@'-joined filter fragments as in the A5
                            // version, taken from the loaded invoice row.
                            s1 = "AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FF_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") ";
                            s1 += "@AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FF_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") AND(tbl_S2.Created_By_Tb_N_S2='tbl_FF_KHed')AND(tbl_S2.Created_By_Tb_I_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_FF_KHed"].ToString() + ")";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd", 0, GlobalVars.Global_ID_tbl_SalMaly, s1, "frmForosh_Khedmat");
                            s1 = "";
                            if (0 < dtSearch.Rows.Count)
                            {
                                s1 = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s1 = "مانده از قبل طرفحساب :" + s1 + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        s = s + "@" + s1;
                        String s3 = txtCount_Kol_Mablagh3.Text + "*";
                        s3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        s3 += " ریال";
                        // This is the full-size sale layout, without the A5 suffix.
                        EvlaLix.Reports.Report_To_SendEmail rpt_Kharid_Khedmat = new EvlaLix.Reports.Report_To_SendEmail(dtSearch1, "چاپ فاکتور فروش خدمت", s, s3, "Factor_Khedmat");
                        s = rpt_Kharid_Khedmat.GetFileName_To_SendEmail().ToString();
                        if (s == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }
                        var obj = new ClassLayer.SmsEmail_Class(dtSearch1, "Customer", long.Parse(tID_tbl_TarafHesab.Text), cmbTarafHesab_Factor.Text.Trim(), ID_tbl_FF_KHed1, "tbl_FF_KHed", "فاکتور فروش خدمت", s);

                        FarsiMessageBox.MsgBox.ShowMessage(0, obj.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        System.Windows.Forms.Application.UseWaitCursor = false;
                    }
                    if (Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat")
                    {
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        // The return branch reads the return print procedure for the same ID.
                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FFB_KHed_To_Print", "Print_f", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1, "frmForosh_Khedmat");
                        if (0 >= dtSearch1.Rows.Count)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }
                        String s = "";
                        String s1 = "";
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(tID_tbl_TarafHesab.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmForosh_Khedmat");
                            if (0 < dtSearch.Rows.Count)
                            {
                                s = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s = "مانده کلی طرفحساب :" + s + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            s1 = "AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FFB_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") ";
                            s1 += "@AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FFB_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") AND(tbl_S2.Created_By_Tb_N_S2='tbl_FFB_KHed')AND(tbl_S2.Created_By_Tb_I_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_FFB_KHed"].ToString() + ")";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd", 0, GlobalVars.Global_ID_tbl_SalMaly, s1, "frmForosh_Khedmat");
                            s1 = "";
                            if (0 < dtSearch.Rows.Count)
                            {
                                s1 = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s1 = "مانده از قبل طرفحساب :" + s1 + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        s = s + "@" + s1;
                        String s3 = txtCount_Kol_Mablagh3.Text + "*";
                        s3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        s3 += " ریال";
                        // This is the full-size return layout.
                        EvlaLix.Reports.Report_To_SendEmail rpt_BargashtAz_Khedmat = new EvlaLix.Reports.Report_To_SendEmail(dtSearch1, "چاپ فاکتور برگشت از فروش خدمت", s, s3, "BargashtAz_Khedmat");
                        s = rpt_BargashtAz_Khedmat.GetFileName_To_SendEmail().ToString();
                        if (s == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }
                        var obj = new ClassLayer.SmsEmail_Class(dtSearch1, "Customer", long.Parse(tID_tbl_TarafHesab.Text), cmbTarafHesab_Factor.Text.Trim(), ID_tbl_FF_KHed1, "tbl_FFB_KHed", "برگشت فروش خدمت", s);
                        FarsiMessageBox.MsgBox.ShowMessage(0, obj.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        System.Windows.Forms.Application.UseWaitCursor = false;

                    }

                }


            }
            catch (Exception ex)
            {
                System.Windows.Forms.Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }

        private void btnNagd_Click(object sender, EventArgs e)
        {

            try
            {
                Cursor = Cursors.WaitCursor;
                // The grid and totals are recalculated first, so the invoice is saved with values
                // that match what the grid shows.
                DG_F_CellEndEdit(null, null);


                if (Type_Call_This_Page == "frmForosh_Khedmat")
                {
                    // A zero ID means the invoice is new and gets saved; any other ID updates the
                    // existing invoice. If either fails, Save_Final_Factor is set to "Not_Saved"
                    // and no receipt dialog opens.
                    if (ID_tbl_FF_KHed1 == 0)
                    {
                        if (!Save_Factor_And_Sanad_Function())
                        {
                            Save_Final_Factor = "Not_Saved";
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                    else if (ID_tbl_FF_KHed1 != 0)
                    {
                        if (!Update_Factor_And_Sanad_Function())
                        {
                            Save_Final_Factor = "Not_Saved";
                            Cursor = Cursors.Default;
                            return;
                        }
                    }





                    // The receipt permission is checked only after the save or update. A user
                    // without it keeps the saved invoice but does not reach the receipt dialog.
                    DataRow dr_worker = userr_class.GetUserPermission("itmDaryaft_Save_Edit");//شما مجوز ثبت دریافت را ندارید


                    if (dr_worker == null)
                    {
                        Cursor = Cursors.Default;
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز ثبت و ویرایش رسید دریافت را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }


                    // This holds the invoice's received total before the dialog opens, so the
                    // change the dialog makes can be measured afterwards.
                    double dblOld_Mablagh_Daryaft_Factor = 0.0;




                    // The outer apply returns the invoice's row even when it has no receipt yet.
                    // In that case J_DA becomes 0 and C_B_frm becomes empty. Rows[0] throws if the
                    // invoice is not found in the current fiscal year.
                    dtSearch = khedmat_class.select(@"
                               select ID_tbl_DA,BG_FF_KHed,iif(J_DA is null,0,J_DA) as J_DA,iif(C_B_frm is null,N'',C_B_frm) as C_B_frm  
                               from
                               (
                                    select ID_tbl_DA,BG_FF_KHed from tbl_FF_KHed
                                    where ID_tbl_FF_KHed=" + ID_tbl_FF_KHed1.ToString() + "and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + @")as t
                               outer apply
                               (
                                    select J_DA,C_B_frm from tbl_DA
                                    where ID_tbl_DA=t.ID_tbl_DA
                                    and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + ")as tt");
                    dblOld_Mablagh_Daryaft_Factor = double.Parse(dtSearch.Rows[0]["J_DA"].ToString());

                    // The dialog is modal, so the lines below run only after it closes. The
                    // current receipt ID is passed in with the invoice ID.
                    new frmDaryaft(ID_tbl_DA, ID_tbl_FF_KHed1,
                               "Called_For_Daryaft_Factor_Forosh_Khedmat", "Typ_DA_Sandog").ShowDialog();
                    // The same query runs again to pick up whatever the dialog saved, including a
                    // newly created receipt ID and the remaining balance.
                    dtSearch = khedmat_class.select(@"
                               select ID_tbl_DA,BG_FF_KHed,iif(J_DA is null,0,J_DA) as J_DA,iif(C_B_frm is null,N'',C_B_frm) as C_B_frm  
                               from
                               (
                                    select ID_tbl_DA,BG_FF_KHed from tbl_FF_KHed
                                    where ID_tbl_FF_KHed=" + ID_tbl_FF_KHed1.ToString() + "and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + @")as t
                               outer apply
                               (
                                    select J_DA,C_B_frm from tbl_DA
                                    where ID_tbl_DA=t.ID_tbl_DA
                                    and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + ")as tt");
                    C_B_frm = dtSearch.Rows[0]["C_B_frm"].ToString();
                    ID_tbl_DA = long.Parse(dtSearch.Rows[0]["ID_tbl_DA"].ToString());
                    // The remaining amount now comes from the stored invoice and replaces the
                    // value DG_F_CellEndEdit computed.
                    txtBagimande.Text = dtSearch.Rows[0]["BG_FF_KHed"].ToString();


                    // Old_Mablagh_Daryaft_Factor moves by the difference between the new and the
                    // old received totals. Example: 300,000 before and 500,000 after adds 200,000,
                    // and 100,000 after subtracts 200,000.
                    if (double.Parse(dtSearch.Rows[0]["J_DA"].ToString()) > dblOld_Mablagh_Daryaft_Factor)
                        Old_Mablagh_Daryaft_Factor += (double.Parse(dtSearch.Rows[0]["J_DA"].ToString()) - dblOld_Mablagh_Daryaft_Factor);
                    else if (double.Parse(dtSearch.Rows[0]["J_DA"].ToString()) < dblOld_Mablagh_Daryaft_Factor)
                        Old_Mablagh_Daryaft_Factor -= (dblOld_Mablagh_Daryaft_Factor - double.Parse(dtSearch.Rows[0]["J_DA"].ToString()));

                    // Once a receipt exists, editing is locked, but New and the receipt button
                    // stay enabled so the receipt can still be reopened. With no receipt, the
                    // tools stay editable.
                    if (long.Parse(dtSearch.Rows[0]["ID_tbl_DA"].ToString()) > 0)
                    {
                        Change_Enable_tools(false);
                        LState.Text = ".دریافتی برای فاکتور صورت گرفت";
                        btnNew.Enabled = true;
                        btnDaryaft.Enabled = true;
                    }
                    else if (!(ID_tbl_DA > 0))
                    {
                        Change_Enable_tools(true);
                    }


                    // The invoice is reloaded so the form shows the values stored after the
                    // receipt.
                    Load_Dt_Forosh_Khedmat_After_Update(ID_tbl_FF_KHed1);

                }
                else if (Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat")
                {

                    // The return branch saves or updates through the _B functions and uses the
                    // payment permission, tbl_FFB_KHed and tbl_PA, in the same order as the sale
                    // branch.
                    if (ID_tbl_FF_KHed1 == 0)
                    {
                        if (!Save_Factor_And_Sanad_Function_B())
                        {
                            Save_Final_Factor = "Not_Saved";
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                    else if (ID_tbl_FF_KHed1 != 0)
                    {
                        if (!Update_Factor_And_Sanad_Function_B())
                        {
                            Save_Final_Factor = "Not_Saved";
                            Cursor = Cursors.Default;
                            return;
                        }
                    }





                    DataRow dr_worker = userr_class.GetUserPermission("itmPardakht_Save_Edit");//شما مجوز ثبت پرداخت را ندارید


                    if (dr_worker == null)
                    {
                        Cursor = Cursors.Default;
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز ثبت و ویرایش رسید پرداخت را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }



                    // As in the sale branch, this holds the paid total before the payment dialog
                    // opens.
                    double dblOld_Mablagh_Daryaft_Factor = 0.0;


                    // The outer apply keeps the return row when no payment exists yet, giving J_PA
                    // 0 and an empty C_B_frm.
                    dtSearch = Forosh_Khedmat_class.select(@"
        select ID_tbl_PA,BG_FFB_KHed,
		       iif(J_PA is null,0,J_PA) as J_PA,iif(C_B_frm is null,N'',C_B_frm) as C_B_frm  
		from
		(
			select ID_tbl_PA,BG_FFB_KHed from tbl_FFB_KHed
			where ID_tbl_FFB_KHed=" + ID_tbl_FF_KHed1.ToString() + "and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + @")as t
		outer apply
		(
			select J_PA,C_B_frm from tbl_PA
			where ID_tbl_PA=t.ID_tbl_PA
			and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + ")as tt");
                    dblOld_Mablagh_Daryaft_Factor = double.Parse(dtSearch.Rows[0]["J_PA"].ToString());

                    // The modal payment dialog must close before the return is read again.
                    new frmPardakht(ID_tbl_PA, ID_tbl_FF_KHed1,
                               "Called_For_Pardakht_Factor_BargashtAz_Forosh_Khedmat", "Typ_PA_Sandog").ShowDialog();





                    dtSearch = Forosh_Khedmat_class.select(@"
        select ID_tbl_PA,BG_FFB_KHed,
		       iif(J_PA is null,0,J_PA) as J_PA,iif(C_B_frm is null,N'',C_B_frm) as C_B_frm  
		from
		(
			select ID_tbl_PA,BG_FFB_KHed from tbl_FFB_KHed
			where ID_tbl_FFB_KHed=" + ID_tbl_FF_KHed1.ToString() + "and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + @")as t
		outer apply
		(
			select J_PA,C_B_frm from tbl_PA
			where ID_tbl_PA=t.ID_tbl_PA
			and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + ")as tt");
                    C_B_frm = dtSearch.Rows[0]["C_B_frm"].ToString();
                    ID_tbl_PA = long.Parse(dtSearch.Rows[0]["ID_tbl_PA"].ToString());
                    // The remaining amount shown now comes from the stored return record.
                    txtBagimande.Text = dtSearch.Rows[0]["BG_FFB_KHed"].ToString();


                    // The same difference update as for receipts is applied using the paid totals.
                    if (double.Parse(dtSearch.Rows[0]["J_PA"].ToString()) > dblOld_Mablagh_Daryaft_Factor)
                        Old_Mablagh_Daryaft_Factor += (double.Parse(dtSearch.Rows[0]["J_PA"].ToString()) - dblOld_Mablagh_Daryaft_Factor);
                    else if (double.Parse(dtSearch.Rows[0]["J_PA"].ToString()) < dblOld_Mablagh_Daryaft_Factor)
                        Old_Mablagh_Daryaft_Factor -= (dblOld_Mablagh_Daryaft_Factor - double.Parse(dtSearch.Rows[0]["J_PA"].ToString()));


                    // In this branch the cursor is reset before the tools are toggled and the
                    // return is reloaded.
                    Cursor = Cursors.Default;
                    // Once a payment exists, editing is locked while New and the receipt/payment
                    // button stay enabled.
                    if (long.Parse(dtSearch.Rows[0]["ID_tbl_PA"].ToString()) > 0)
                    {
                        Change_Enable_tools(false);
                        LState.Text = ".پرداختی برای فاکتور صورت گرفت";
                        btnNew.Enabled = true;
                        btnDaryaft.Enabled = true;

                    }
                    else if (!(ID_tbl_PA > 0))
                    {
                        Change_Enable_tools(true);
                    }



                    // The return is reloaded so the form reflects what the payment changed.
                    Load_Dt_BargashtAz_Forosh_Khedmat_After_Update(ID_tbl_FF_KHed1);
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any exception resets the cursor and is shown to the user. Work already saved
                // before the failure stays saved.
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
