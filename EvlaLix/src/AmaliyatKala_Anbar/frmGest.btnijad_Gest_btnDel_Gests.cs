/*
 * Builds and clears an installment schedule in the dgGest grid. The create handler splits the
 * entered amount into the entered number of rows, each dated a fixed number of days after the
 * previous one. It puts any rounding remainder on row 0, optionally fills an interest column, sums
 * the three amount columns into text boxes and then locks the inputs. The delete handler asks for
 * confirmation and, for a stored record, checks the database first. It then empties the grid and
 * unlocks the inputs, so creation is reached again only with an empty grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using Rectangle = System.Drawing.Rectangle;
using ClassLayer;
using DorlaRex;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest : System.Windows.Forms.Form
    {
        private void btnijad_Gest_Click(object sender, EventArgs e)
        {
            try
            {
                // When Check_TextBoxs returns false the handler exits before touching the grid or
                // any control.
                if (!Check_TextBoxs()) return;

                DateTime date_Start_Gest;
                // M_Gest accumulates the principal written to rows so far, and is compared with
                // the entered amount after the loops.
                double M_Gest = 0;
                int Tedad_Gest = 0;
                double Mablagh = 0;
                double Mablagh_Gest = 0;
                int k = 0;

                //تاریخ آغاز اقساط را می گیرد
                var Date_Start_Ghest = DateTime.Parse(txtDate_Start_Gest.Text.Trim());

                // A parse failure here or further down goes to the catch block, which clears any
                // rows already added.
                Tedad_Gest = int.Parse(txtTedad_Gest.Text.Trim());
                Mablagh = double.Parse(txtMablagh.Text.Trim().Replace(",", ""));
                Mablagh_Gest = Mablagh / Tedad_Gest;



                // The first term is zero only for a zero amount. The second is false when equal
                // rounded shares already add up exactly, e.g. 900 over 3. For 1000 over 3 the
                // share is 333.33, and 333*3=999, so the branch runs.
                if ((Mablagh_Gest) / Tedad_Gest != 0 && !(Math.Round(Mablagh_Gest) * Tedad_Gest == Mablagh))
                {
                    // Row 0 takes the rounded share plus one (334 for 1000 over 3). The remaining
                    // amount (666) and the count (2) are then reduced so the loop below splits
                    // only what is left.
                    Mablagh_Gest = Math.Round(Mablagh_Gest) + 1;
                    Mablagh = Mablagh - Mablagh_Gest;
                    M_Gest = M_Gest + Mablagh_Gest;
                    date_Start_Gest = Date_Start_Ghest.AddDays(int.Parse(txtModat_Gest.Text.Trim()));
                    // Formatting and re-parsing the date drops any time of day, so every later row
                    // date is a plain day offset from the first.
                    Date_Start_Ghest = DateTime.Parse(date_Start_Gest.ToString("yyyy/MM/dd"));

                    dgGest.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "");
                    // Cells are addressed by row index, so index 0 is the row just added only
                    // because the grid starts empty.
                    dgGest["Date_S_G2", 0].Value = (date_Start_Gest.ToString("yyyy/MM/dd"));
                    dgGest["M_G2", 0].Value =Mablagh_Gest.ToString();
                    dgGest["M_B_G2", 0].Value = "0";
                    dgGest["M_J_G2", 0].Value = "0";
                    dgGest["M_GT_G2", 0].Value = Mablagh_Gest.ToString();
                    dgGest["State_Farsi_T_G2", 0].Value = "تسویه نشده";
                    dgGest["State_T_G2", 0].Value = "False";
                    dgGest["Date_T_G2", 0].Value ="";
                    dgGest["Dirkard_G2", 0].Value = "0";
                    dgGest["Desc_G2", 0].Value = "";
                    dgGest["ID_tbl_D_P_A", 0].Value = "0";
                    dgGest["ID_tbl_G2", 0].Value = "0";

                    Tedad_Gest = Tedad_Gest - 1;
                }

                //===========================اگر باقی مانده تقسیم مبلغ برابر با مبلغ فاکتور نیست
                if (Tedad_Gest != int.Parse(txtTedad_Gest.Text.Trim()))
                {
                    // Row 0 already exists here, so rows are written at indexes 1 to n-1, giving n
                    // rows in total.
                    for ( k = 1; k <= Tedad_Gest; k++)
                    {
                        // Mablagh and Tedad_Gest do not change inside the loop, so every row gets
                        // the same rounded share. With 666 over 2 each row is 333, making
                        // 334+333+333=1000.
                        Mablagh_Gest = Mablagh / Tedad_Gest;
                        M_Gest = M_Gest + Math.Round(Mablagh_Gest);
                        date_Start_Gest = Date_Start_Ghest.AddDays(int.Parse(txtModat_Gest.Text.Trim()));
                        Date_Start_Ghest = DateTime.Parse(date_Start_Gest.ToString("yyyy/MM/dd"));

                        dgGest.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "");
                        dgGest["Date_S_G2", k].Value = (date_Start_Gest.ToString("yyyy/MM/dd"));
                        dgGest["M_G2", k].Value = Math.Round(Mablagh_Gest).ToString();
                        dgGest["M_B_G2", k].Value = "0";
                        dgGest["M_J_G2", k].Value = "0";
                        dgGest["M_GT_G2", k].Value = Math.Round(Mablagh_Gest).ToString();
                        dgGest["State_Farsi_T_G2", k].Value = "تسویه نشده";
                        dgGest["State_T_G2", k].Value = "False";
                        dgGest["Date_T_G2", k].Value = "";
                        dgGest["Dirkard_G2", k].Value = "0";
                        dgGest["Desc_G2", k].Value = "";
                        dgGest["ID_tbl_D_P_A", k].Value = "0";
                        dgGest["ID_tbl_G2", k].Value = "0";
                    }

                }
                else if (Tedad_Gest == int.Parse(txtTedad_Gest.Text.Trim()))
                {
                    // No row was written yet, so rows 0 to n-1 each get Math.Round(amount/count);
                    // 900 over 3 gives 300 each.
                    for ( k = 0; k < Tedad_Gest; k++)
                    {
                        Mablagh_Gest = Mablagh / Tedad_Gest;
                        M_Gest = M_Gest + Math.Round(Mablagh_Gest);
                        date_Start_Gest = Date_Start_Ghest.AddDays(int.Parse(txtModat_Gest.Text.Trim()));
                        Date_Start_Ghest = DateTime.Parse(date_Start_Gest.ToString("yyyy/MM/dd"));

                        dgGest.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "");
                        dgGest["Date_S_G2", k].Value = (date_Start_Gest.ToString("yyyy/MM/dd"));
                        dgGest["M_G2", k].Value = Math.Round(Mablagh_Gest).ToString();
                        dgGest["M_B_G2", k].Value = "0";
                        dgGest["M_J_G2", k].Value = "0";
                        dgGest["M_GT_G2", k].Value = Math.Round(Mablagh_Gest).ToString();
                        dgGest["State_Farsi_T_G2", k].Value = "تسویه نشده";
                        dgGest["State_T_G2", k].Value = "False";
                        dgGest["Date_T_G2", k].Value = "";
                        dgGest["Dirkard_G2", k].Value = "0";
                        dgGest["Desc_G2", k].Value = "";
                        dgGest["ID_tbl_D_P_A", k].Value = "0";
                        dgGest["ID_tbl_G2", k].Value = "0";
                    }
                }



                //============================بررسی صحت قیمت اقساط با قیمت فاکتور

                if (Math.Round(M_Gest) != double.Parse(txtMablagh.Text.Trim().Replace(",", "")))
                {
                    // If the rounded rows still add up to more or less than the entered amount, the
                    // difference goes onto row 0. The payable column is updated to match.
                    dgGest["M_G2", 0].Value = (double.Parse(txtMablagh.Text.Trim().Replace(",", "")) - M_Gest + double.Parse(dgGest["M_G2", 0].Value.ToString().Trim().Replace(",", ""))).ToString();
                    // Row 0's payable is kept equal to its corrected principal; the interest block
                    // below rebuilds payable from principal anyway.
                    dgGest["M_GT_G2", 0].Value = dgGest["M_G2", 0].Value;
                }
                //============================

                //============================ایجاد مبلغ بهره اقساط
                if (double.Parse(txtDarsad_Bahre_Gest.Text.Trim().Replace(",", "")) > 0)
                {
                    // Interest is filled only for a positive rate with the second item of
                    // cmbType_Bahre_Gest selected. Otherwise M_B_G2 stays "0" and payable equals
                    // principal.
                    if (cmbType_Bahre_Gest.SelectedIndex == 1)
                    {
                        if (double.Parse(txtDarsad_Bahre_Gest.Text.Trim().Replace(",", "")) > 0)
                        {
                            Mablagh = double.Parse(txtMablagh.Text.Trim().Replace(",", ""));
                            Tedad_Gest = int.Parse(txtTedad_Gest.Text.Trim());
                            // Interest is computed on the original amount and count, not on the
                            // reduced values from the split above. For 1,200,000 at 2 over 12 rows
                            // this gives 1,200,000*2*13/2400 = 26,000, then 2,166.67 per row.
                            Mablagh_Gest = ((Mablagh * double.Parse(txtDarsad_Bahre_Gest.Text.Trim().Replace(",", "")) * (Tedad_Gest + 1)) / 2400);
                            Mablagh_Gest = Mablagh_Gest / Tedad_Gest;

                            for ( k = 0; k < Tedad_Gest; k++)
                            {
                                // Per-row interest is stored unrounded, while payable is rounded
                                // after adding principal. For example, 100,000 + 2,166.67 is shown
                                // as 102,167, so the payable total can differ from principal plus
                                // interest.
                                dgGest["M_B_G2", k].Value = Mablagh_Gest.ToString();
                                dgGest["M_GT_G2", k].Value = Math.Round(Mablagh_Gest + double.Parse(dgGest["M_G2", k].Value.ToString().Replace(",", ""))).ToString();
                            }
                        }
                    }
                }
                //============================



                //===============محاسبه فیلدهای جمع و نمایش آن در تکست باکسهای مربوطه
                Mablagh = 0;
                Mablagh_Gest = 0;
                M_Gest = 0;
                
                // Both branches above leave exactly the entered count of rows, so these indexes
                // are all filled.
                for ( k = 0; k < int.Parse(txtTedad_Gest.Text.Trim()); k++)
                {
                    Mablagh = Mablagh + double.Parse(dgGest["M_G2", k].Value.ToString().Replace(",", ""));
                    Mablagh_Gest = Mablagh_Gest + double.Parse(dgGest["M_B_G2", k].Value.ToString().Replace(",", ""));
                    M_Gest = M_Gest + double.Parse(dgGest["M_GT_G2", k].Value.ToString().Replace(",", ""));
                }

                txtJam_Malagh_Gest.Text = Mablagh.ToString();
                txtJam_Malagh_Bahre.Text = Mablagh_Gest.ToString();
                txtJam_Malagh_Gabel_Tasviye.Text = M_Gest.ToString();
                // After success only Save stays usable and only the date and payable columns are
                // editable. btnDel_Gests_Click is what re-enables creation.
                btnSave.Enabled = true;
                btnijad_Gest.Enabled = false;

                txtMablagh.Enabled = false;
                txtModat_Gest.Enabled = false;
                txtTedad_Gest.Enabled = false;
                cmbType_Bahre_Gest.Enabled = false;
                txtDarsad_Bahre_Gest.Enabled = false;

                dgGest.Columns["Date_S_G2"].ReadOnly = false;
                dgGest.Columns["M_GT_G2"].ReadOnly = false;
                //=================================================
            }
            catch (Exception ex)
            {
                // Rows added before the failure are removed and creation is re-enabled, so a retry
                // again starts on an empty grid.
                btnijad_Gest.Enabled = true;
                dgGest.Rows.Clear();
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }


        }
        private void btnDel_Gests_Click(object sender, EventArgs e)
        {

            // The reset runs only when the dialog result is anything other than DialogResult.Yes.
            if (MsgBox.ShowMessage(0, "با انتخاب این گزینه ردیف های اقساط ایجاد شده حذف خواهند شد، بعد شما می توانید ردیف های اقساط را دوباره ایجاد نمایید، مایل به ادامه عملیات می باشید ؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) != System.Windows.Forms.DialogResult.Yes)
            {

                // A positive ID_tbl_G11 means the schedule has a stored record, which is checked
                // before anything is cleared.
                if (ID_tbl_G11 > 0)
                {
                    // When Chek_AllReady_Updated returns false for the dt_Old_Update snapshot, the
                    // form closes with Close_This_Page_Without_Update set, and the grid is left
                    // untouched.
                    if (!gest1_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_G11))
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return;
                    }
                    // Any tbl_G2 row of this ID_tbl_G1 with a nonzero ID_tbl_D_P_A blocks the
                    // reset. Rows made by btnijad_Gest_Click carry 0 there.
                    dtSearch = gest1_class.select("select ID_tbl_D_P_A from tbl_G2 where ID_tbl_D_P_A!=0 and ID_tbl_G1=" + ID_tbl_G11.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, "!پرداختی/پرداختی برای این تقسیط صورت گرفته است، امکان حذف ردیف های اقساط وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                }

                // Returns the form to its pre-creation state. It also re-enables txtJarime_Gest,
                // which the create handler never disables, and disables btnDaryaft_Gest.
                dgGest.Rows.Clear();
                btnijad_Gest.Enabled = true;
                btnDaryaft_Gest.Enabled = false;
                txtJam_Malagh_Gest.Text = "0";
                txtJam_Malagh_Bahre.Text = "0";
                txtJam_Malagh_Gabel_Tasviye.Text = "0";
                txtMablagh.Enabled = true;
                txtModat_Gest.Enabled = true;
                txtTedad_Gest.Enabled = true;
                txtJarime_Gest.Enabled = true;
                cmbType_Bahre_Gest.Enabled = true;
                txtDarsad_Bahre_Gest.Enabled = true;
                // Save_Gest is set to "Not_Saved" so the cleared schedule is tracked as not
                // stored.
                Save_Gest = "Not_Saved";
                LState.Text = "";



            }


        }

    }
}
