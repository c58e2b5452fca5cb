/*
 * Prints the full list and single documents for the records shown in the form's second grid, and
 * manages hover hints and filter inputs. Each print path asks
 * GlobalVars.Exec_Proc_Func_Sql_class.Factors for a table. It passes the "Proc_tbl_AM" procedure,
 * an action name, the fiscal-year ID and a condition string, stores the result in the shared
 * dtSearch field, and hands it to Reports.frmReport_Factor as a modal dialog. Single-document
 * printing then records the printed state through amani_BDigaran_Nazd_Maclass, whose properties
 * must be set before Update_IS_Printed_Factor is called. Every failure in these paths is shown to
 * the user through MsgBox rather than passed on.
 */
using FarsiMessageBox;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using ClassLayer;
using ClassLayer.Factor;
using DorlaRex;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Amani_List : Form
    {
        /// <summary>
        /// Prints the whole list using the filter held in Querey2, passing lblMablagh2's text and
        /// Report_Query_Persian_Conditions to the report as extra values.
        /// </summary>
        private void btnPrint_List2_Click(object sender, EventArgs e)
        {
            try
            {
                string Qurey2 = "";
                // An empty filter or exactly "top(300)@" is replaced by "@", so that default value
                // never reaches the list query; any other filter, such as one built from the
                // search boxes, is passed unchanged.
                if (Querey2 == "" || Querey2 == "top(300)@") Qurey2 = "@"; else Qurey2 = Querey2;
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_AM", "List_BAm_D_Nz_Ma", 0, GlobalVars.Global_ID_tbl_SalMaly, Qurey2, "frmFactor_Amani_List");
                // When no rows match, no report window opens and the user sees nothing.
                if (dtSearch.Rows.Count > 0)
                {
                    new Reports.frmReport_Factor(dtSearch, "چاپ لیست فاکتورهای برگشتی امانی دیگران نزد ما", lblMablagh2.Text.Trim().ToString(), Report_Query_Persian_Conditions, "tbl_Am_D_Nz_Ma_List").ShowDialog();
                }
            }
            catch (Exception R)
            {
                MsgBox.ShowMessage(0, R.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// indexx selects the report layout: 1 gives "BAm_A4" and 2 gives "BAm_A5". Any other value
        /// fetches the data but prints nothing and leaves the printed flag untouched.
        /// </summary>
        private void Print_BAM(int indexx)
        {
            try
            {
                if (dg2.Rows.Count > 0)
                {
                    // Only rows with a positive ID are printed. A non-numeric cell makes
                    // long.Parse throw, and the catch below shows that as a message.
                    if (long.Parse(dg2["ID_tbl_BAm_D_Nz_Ma", dg2.CurrentRow.Index].Value.ToString()) > 0)
                    {
                        // The condition is built from the current row's ID: for example, ID 57
                        // gives "and tbl_BAm_D_Nz_Ma.ID_tbl_BAm_D_Nz_Ma=57".
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_AM", "Report_BAm_D_Nz_Ma", 0, GlobalVars.Global_ID_tbl_SalMaly, "and tbl_BAm_D_Nz_Ma.ID_tbl_BAm_D_Nz_Ma=" + dg2["ID_tbl_BAm_D_Nz_Ma", dg2.CurrentRow.Index].Value.ToString(), "frmFactor_Amani_List");
                        if (indexx == 1)
                        {

                            // textBox1 holds intermediate text here. J_AM from the first result
                            // row is parsed as a double, passed through num2str, and given a
                            // currency word and then an asterisk. If the query returned no rows,
                            // Rows[0] throws and the catch reports it.
                            textBox1.Text = dtSearch.Rows[0]["J_AM"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";
                            string xyz = textBox1.Text + "*";

                        new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور امانی دیگران نزد ما", dg2["ID_tbl_TarafHesab_dg2", dg2.CurrentRow.Index].Value.ToString(), xyz, "BAm_A4").ShowDialog();


                            // The printed marker is written only after ShowDialog returns, so it
                            // is recorded once the report window closes. Both properties must be
                            // set before the update call reads them.
                            amani_BDigaran_Nazd_Maclass._IS_PR = "چاپ شده";
                            amani_BDigaran_Nazd_Maclass._ID_tbl_BAm_D_Nz_Ma = long.Parse(dg2["ID_tbl_BAm_D_Nz_Ma", dg2.CurrentRow.Index].Value.ToString());
                            amani_BDigaran_Nazd_Maclass.Update_IS_Printed_Factor();
                        }
                        else
                        if (indexx == 2)
                        {

                            // Same sequence as the first layout; only the report key passed to
                            // frmReport_Factor differs.
                            textBox1.Text = dtSearch.Rows[0]["J_AM"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";
                            string xyz = textBox1.Text + "*";
                            new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور امانی دیگران نزد ما", dg2["ID_tbl_TarafHesab_dg2", dg2.CurrentRow.Index].Value.ToString(), xyz, "BAm_A5").ShowDialog();
                            amani_BDigaran_Nazd_Maclass._IS_PR = "چاپ شده";
                            amani_BDigaran_Nazd_Maclass._ID_tbl_BAm_D_Nz_Ma = long.Parse(dg2["ID_tbl_BAm_D_Nz_Ma", dg2.CurrentRow.Index].Value.ToString());
                            amani_BDigaran_Nazd_Maclass.Update_IS_Printed_Factor();
                        }
                    }
                }
            }
            catch (Exception R)
            {
                MsgBox.ShowMessage(0, R.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void p_menuPrint_BAM1_Click(object sender, EventArgs e)
        {
            Print_BAM(1);
        }
        private void p_menuPrint_BAM2_Click(object sender, EventArgs e)
        {
            Print_BAM(2);
        }

        #region Keyboard
        private void frmFactor_Amani_List_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion

        #region ToolTip

        /// <summary>
        /// Each hover handler shows a fixed hint beside its own button, naming the action and its
        /// shortcut key.
        /// </summary>
        private void btnRefresh1_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی لیست فاکتورها F5", btnRefresh1);
        }
        private void btnExport_Excel1_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست فاکتورهای امانی دیگران نزد ما Ctrl+E", btnExport_Excel1);
        }
        private void btnPrint_List1_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست فاکتورهای امانی دیگران نزد ما Ctrl+P", btnPrint_List1);
        }
        private void btnRefresh2_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی لیست فاکتورها F5", btnRefresh2);
        }
        private void btnExport_Excel2_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست فاکتورهای برگشتی امانی دیگران نزد ما Ctrl+E", btnExport_Excel2);
        }
        private void btnPrint_List2_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست فاکتورهای برگشتی امانی دیگران نزد ما Ctrl+P", btnPrint_List2);
        }

        #endregion

        /// <summary>
        /// Each of the four radio handlers acts only when its button becomes checked. It makes the
        /// matching text box editable and the others read-only; the greater/less option unlocks
        /// txtBozorgtar and txtKochektar together.
        /// </summary>
        private void rdoShamel_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoShamel.Checked == true)
            {
                txtShamel.ReadOnly = false;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }
        private void rdoMosavi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMosavi.Checked == true)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = false;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }
        private void rdoBozorgtar_Kochektar_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBozorgtar_Kochektar.Checked == true)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = false;
                txtKochektar.ReadOnly = false;
            }
        }
        private void rdoNaMosavi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNaMosavi.Checked == true)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = false;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }

        /// <summary>
        /// Disposes the designer-created components container only when managed resources are being
        /// released, then lets the base Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
