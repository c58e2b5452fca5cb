/*
 * Handlers for a form: leaving the sub-unit amount box converts the entered main- and sub-unit
 * amounts into totals in both units, and the other handlers refresh or reformat fields. The Leave
 * handler reads unit conversion rows from tbl_Zarayeb for the product in txtID_tbl_Kala_Product
 * and the unit selected in CmbVahed. It writes the two totals, then calls dg_CellEndEdit(null,
 * null) on every path, including the error path. The TextChanged handlers keep amount boxes in
 * thousands-separated form.
 */
using DevComponents.DotNetBar;
using FarsiMessageBox;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Tolid
{
    public partial class frmTolid_Tak_Marhale : Form
    {
        private void txtV_Fare_TK_Tld_Leave(object sender, EventArgs e)
        {
            try
            {
                // With no unit selected the lookup is skipped, but the refresh at the end still
                // runs.
                if (CmbVahed.ValueMember != null && CmbVahed.ValueMember != "" && CmbVahed.Text.Trim() != "")
                {
                    // dtSearch matches rows where the selected unit is the product's main unit,
                    // and dtSearch1 matches rows where it is the sub unit; a non-numeric product
                    // ID or unit value throws into the catch.
                    dtSearch = s1_class.select("select top(1)* from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(txtID_tbl_Kala_Product.Text).ToString() + " and ID_tblVahede_Asli=" + int.Parse(CmbVahed.SelectedValue.ToString()));
                    dtSearch1 = s1_class.select("select * from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(txtID_tbl_Kala_Product.Text).ToString() + " and ID_tblVahede_Farei=" + int.Parse(CmbVahed.SelectedValue.ToString()));
                    // A unit matching neither role resets all four quantity boxes to "0" and locks
                    // the sub-amount box before refreshing and returning.
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".واحد سنجش انتخاب شده برای محصول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtV_Asl_TK_Tld.Text = "0";
                        txtV_Fare_TK_Tld.Text = "0";
                        txtTedad_TK_Tld.Text = "0";
                        txtTedad1_TK_Tld.Text = "0";
                        txtV_Fare_TK_Tld.ReadOnly = true;
                        dg_CellEndEdit(null, null);
                        return;
                    }
                    if (dtSearch.Rows.Count > 0)
                    {
                        txtTedad_TK_Tld.Text = txtV_Asl_TK_Tld.Text;
                        // In the main-unit case, the factor comes from any row of the product with
                        // a nonzero sub unit; if none exists, txtTedad1_TK_Tld keeps its previous
                        // text.
                        dtSearch = s1_class.select("select top(1) ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tblVahede_Farei!=0 AND ID_tbl_Kala=" + long.Parse(txtID_tbl_Kala_Product.Text).ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Example: main 2, Zarib 12, sub 5 gives 2*12+5 = 29 in sub units.
                            txtTedad1_TK_Tld.Text = ((double.Parse(txtV_Asl_TK_Tld.Text) * double.Parse(dtSearch.Rows[0]["Zarib"].ToString())) + double.Parse(txtV_Fare_TK_Tld.Text)).ToString();
                        }
                    }
                    else if (dtSearch1.Rows.Count > 0)
                    {
                        // Example: sub 6, Zarib 12, main 2 gives 6/12+2 = 2.5 main units here and
                        // 2*12+6 = 30 sub units on the next line.
                        txtTedad_TK_Tld.Text = ((double.Parse(txtV_Fare_TK_Tld.Text) / double.Parse(dtSearch1.Rows[0]["Zarib"].ToString())) + double.Parse(txtV_Asl_TK_Tld.Text)).ToString();
                        txtTedad1_TK_Tld.Text = ((double.Parse(txtV_Asl_TK_Tld.Text) * double.Parse(dtSearch1.Rows[0]["Zarib"].ToString())) + double.Parse(txtV_Fare_TK_Tld.Text)).ToString();
                    }
                }
                dg_CellEndEdit(null, null);
            }
            catch (Exception ex)
            {
                // The refresh runs before the message, so dependent values update even when
                // parsing failed.
                dg_CellEndEdit(null, null);
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Leaving the date box only triggers the shared recalculation.
        /// </summary>
        private void txtDt_TK_Tld_Leave(object sender, EventArgs e)
        {
            dg_CellEndEdit(null, null);
        }

        private void txtMablagh_Bahaye_Tamam_Shode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMablagh_Bahaye_Tamam_Shode.Text != string.Empty)
                {
                    // Commas are stripped before parsing, so "1234567" becomes "1,234,567"; "#,0"
                    // rounds fractions, so "12.6" shows as "13"; non-numeric text goes to the
                    // catch.
                    txtMablagh_Bahaye_Tamam_Shode.Text = (double.Parse(txtMablagh_Bahaye_Tamam_Shode.Text.Trim().Replace(",", string.Empty)).ToString("#,0"));
                    // Replacing Text moves the caret, so it is put back at the end for continued
                    // typing.
                    txtMablagh_Bahaye_Tamam_Shode.Select(txtMablagh_Bahaye_Tamam_Shode.TextLength, 0);
                }
                else
                    txtMablagh_Bahaye_Tamam_Shode.Text = "0";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void txtFi_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtFi.Text != string.Empty)
                {
                    // Same formatting as the total-cost box: commas removed, reparsed, shown with
                    // thousands separators and no decimals.
                    txtFi.Text = (double.Parse(txtFi.Text.Trim().Replace(",", string.Empty)).ToString("#,0"));
                    txtFi.Select(txtFi.TextLength, 0);
                }
                else
                    txtFi.Text = "0";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
