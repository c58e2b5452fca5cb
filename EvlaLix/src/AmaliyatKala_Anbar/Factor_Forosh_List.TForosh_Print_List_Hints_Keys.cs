/*
 * Prints the list of suspended sales invoices, shows hover tooltips for the toolbar buttons of
 * four invoice tabs, and turns keyboard shortcuts into calls to the click handlers of the
 * currently selected tab. It also switches which numeric filter text boxes are editable from a
 * group of radio buttons, and releases the form's data tables when it closes. The print handler
 * reads the shared filter Where_Querey_In_TForosh and the condition text
 * Report_Query_Persian_Conditions, and overwrites the shared dtSearch table. The key handler calls
 * the click handlers directly, passing null for sender and event args.
 */
using System;
using System.Windows.Forms;
using DorlaRex;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class Factor_Forosh_List : Form
    {
        /// <summary>
        /// Builds the filter for the suspended-invoice list, fetches the rows into dtSearch and
        /// opens them in a modal report window.
        /// </summary>
        private void btnPrint_List_TForosh_Click(object sender, EventArgs e)
        {
            try
            {
                string Where1 = "";
                // The default filter caps the list at 300 rows, so it is replaced by a filter
                // without the cap and the printout holds every matching row. For example,
                // "top(300)@AND(Spnd_F='True')" or an empty string becomes "@AND(Spnd_F='True')",
                // while any other user-built filter is passed through unchanged.
                if (Where_Querey_In_TForosh == "" || Where_Querey_In_TForosh == "top(300)@AND(Spnd_F='True')")
                {
                    Where1 = "@AND(Spnd_F='True')";
                }
                else
                {
                    Where1 = Where_Querey_In_TForosh;
                }
                
                    // The result replaces whatever dtSearch held before, so any other code reading
                    // dtSearch afterwards sees this list. The call also passes the procedure and
                    // action names, a zero, the global Global_ID_tbl_SalMaly value and the calling
                    // form's name.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_TF", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                        Where1, "frmFactor_Forosh");

                // With no rows there is nothing to print, so the handler restores the default
                // cursor and leaves without opening a report.
                if (dtSearch.Rows.Count <= 0)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                // Passes the report the fetched table, a fixed title, the trimmed total-amount
                // text from lblMablagh_TForosh, the readable filter conditions and the report key
                // "Factor_Forosh_Talig_List".
                Reports.frmReport_Factor RPT = new Reports.frmReport_Factor(dtSearch, "چاپ لیست فاکتورهای فروش تعلیق شده", lblMablagh_TForosh.Text.Trim().ToString(), Report_Query_Persian_Conditions, "Factor_Forosh_Talig_List");
                RPT.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any exception from the query or the report is shown in a right-aligned message
                // box and goes no further, so the form stays open.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Each hover handler shows a fixed tooltip for its own button; several of the texts also
        /// name the keyboard shortcut handled in Factor_Forosh_List_KeyDown.
        /// </summary>
        private void btnRefresh_PForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"بروز رسانی لیست پیش فاکتور های فروش F5", btnRefresh_PForosh);
        }

        private void btnExport_Excel_PForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"خروجی اکسل لیست پیش فاکتور های فروش Ctrl+E", btnExport_Excel_PForosh);
        }
        private void btnExport_Excel_Riz_PForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"خروجی اکسل ریز پیش فاکتور های فروش", btnExport_Excel_Riz_PForosh);
        }
        private void btnPrint_List_PForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"چاپ لیست پیش فاکتور های فروش Ctrl+E", btnPrint_List_PForosh);
        }

        private void btnReconting_PForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"شماره گذاری مجدد پیش فاکتورهای فروش", btnReconting_PForosh);
        }

        private void btnRefresh_Forosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"بروز رسانی لیست فاکتور های فروش F5", btnRefresh_Forosh);
        }

        private void btnExport_Excel_Forosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"خروجی اکسل لیست فاکتور های فروش Ctrl+E", btnExport_Excel_Forosh);
        }
        private void btnExport_Excel_Riz_Forosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"خروجی ریز اکسل فاکتورهای فروش", btnExport_Excel_Riz_Forosh);
        }
        private void btnPrint_List_Forosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"چاپ لیست فاکتور های فروش Ctrl+E", btnPrint_List_Forosh);
        }

        private void btnReconting_Forosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"شماره گذاری مجدد فاکتورهای فروش", btnReconting_Forosh);
        }

        private void btnRefresh_BForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"بروز رسانی لیست فاکتور های برگشت از فروش F5", btnRefresh_BForosh);
        }

        private void btnExport_Excel_BForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"خروجی اکسل لیست فاکتور های برگشت از فروش Ctrl+E", btnExport_Excel_BForosh);
        }
        private void btnExport_Excel_Riz_BForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"خروجی اکسل ریز فاکتور های برگشت از فروش", btnExport_Excel_Riz_BForosh);
        }
        private void btnPrint_List_BForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"چاپ لیست فاکتور های برگشت از فروش Ctrl+E", btnPrint_List_BForosh);
        }

        private void btnReconting_BForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"شماره گذاری مجدد فاکتورهای برگشت از فروش", btnReconting_BForosh);
        }

        private void btnRefresh_TForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"بروز رسانی لیست فاکتور های فروش تعلیق شده F5", btnRefresh_TForosh);
        }

        private void btnExport_Excel_TForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"خروجی اکسل لیست فاکتور های فروش تعلیق شده Ctrl+E", btnExport_Excel_TForosh);
        }
        private void btnPrint_List_TForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"چاپ لیست فاکتور های فروش تعلیق شده Ctrl+E", btnPrint_List_TForosh);
        }

        /// <summary>
        /// Routes shortcut keys to the button handlers of the tab selected in tabControl2 (0 to 3).
        /// Every shortcut except F5 fires only while its button is enabled, so a key can never run
        /// an action whose button is disabled.
        /// </summary>
        private void Factor_Forosh_List_KeyDown(object sender, KeyEventArgs e)
        {
            // Closing does not stop the method, but Escape matches none of the tab branches below,
            // so nothing else runs for it.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

            //======================= Tab_PForosh
            if (tabControl2.SelectedIndex == 0)
            {
                // ModifierKeys reads the live keyboard state, and the test is for equality, so
                // Ctrl+N matches but Ctrl+Shift+N does not.
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew_PForosh.Enabled == true)
                {
                    btnNew_PForosh_Click(null, null);
                }
                else if (e.KeyCode == Keys.F6 && btnEdit_PForosh.Enabled == true)
                {
                    btnEdit_PForosh_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D && btnDel_PForosh.Enabled == true)
                {
                    btnDel_PForosh_Click(null, null);
                }
                else if (e.KeyCode == Keys.F5)
                {
                    // Refresh has no Enabled check, so F5 always reloads the list on this tab.
                    btnRefresh_PForosh_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel_PForosh.Enabled == true)
                {
                    btnExport_Excel_PForosh_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List_PForosh.Enabled == true)
                {
                    btnPrint_List_PForosh_Click(null, null);
                }
            }

            //======================= Tab_Forosh
            else if (tabControl2.SelectedIndex == 1)
            {
                // On this tab F7 and F8 are added for btnNew_Forosh_Pro and btnEdit_Forosh_Pro,
                // and F3 for btnView_Sanad_Forosh.
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew_Forosh.Enabled == true)
                {
                    btnNew_Forosh_Click(null, null);
                }
                else if (e.KeyCode == Keys.F6 && btnEdit_Forosh.Enabled == true)
                {
                    btnEdit_Forosh_Click(null, null);
                }
                // This and the later plain if statements start new chains rather than continuing
                // the else-if chain. Each condition still needs a different KeyCode, so at most
                // one handler runs for a single key press.
                if (e.KeyCode == Keys.F7 && btnNew_Forosh_Pro.Enabled == true)
                {
                    btnNew_Forosh_Pro_Click(null , null);
                }
                if (e.KeyCode == Keys.F8 && btnEdit_Forosh_Pro.Enabled == true)
                {
                    btnEdit_Forosh_Pro_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D && btnDel_Forosh.Enabled == true)
                {
                    btnDel_Forosh_Click(null, null);
                }
                if (e.KeyCode == Keys.F3 && btnView_Sanad_Forosh.Enabled == true)
                {
                    btnView_Sanad_Forosh_Click(null, null);
                }
                else if (e.KeyCode == Keys.F5)
                {
                    btnRefresh_Forosh_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel_Forosh.Enabled == true)
                {
                    btnExport_Excel_Forosh_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List_Forosh.Enabled == true)
                {
                    btnPrint_List_Forosh_Click(null, null);
                }
            }

            //======================= Tab_BForosh
            else if (tabControl2.SelectedIndex == 2)
            {
                // This tab has the same shortcuts as the first one, plus F3 for
                // btnView_Sanad_BForosh.
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew_BForosh.Enabled == true)
                {
                    btnNew_BForosh_Click(null, null);
                }
                else if (e.KeyCode == Keys.F6 && btnEdit_BForosh.Enabled == true)
                {
                    btnEdit_BForosh_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D && btnDel_BForosh.Enabled == true)
                {
                    btnDel_BForosh_Click(null, null);
                }
                if (e.KeyCode == Keys.F3 && btnView_Sanad_BForosh.Enabled == true)
                {
                    btnView_Sanad_BForosh_Click(null, null);
                }
                else if (e.KeyCode == Keys.F5)
                {
                    btnRefresh_BForosh_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel_BForosh.Enabled == true)
                {
                    btnExport_Excel_BForosh_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List_BForosh.Enabled == true)
                {
                    btnPrint_List_BForosh_Click(null, null);
                }
            }

            //======================= Tab_TForosh
            else if (tabControl2.SelectedIndex == 3)
            {
                // This tab has no Ctrl+N branch, so the suspended list offers edit, delete,
                // refresh, export and print only.
                if (e.KeyCode == Keys.F6 && btnEdit_TForosh.Enabled == true)
                {
                    btnEdit_TForosh_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D && btnDel_TForosh.Enabled == true)
                {
                    btnDel_TForosh_Click(null, null);
                }
                else if (e.KeyCode == Keys.F5)
                {
                    btnRefresh_TForosh_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel_TForosh.Enabled == true)
                {
                    btnExport_Excel_TForosh_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List_TForosh.Enabled == true)
                {
                    btnPrint_List_TForosh_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Sets This_Page_Load_First back to true, then disposes the seven data tables the form
        /// uses.
        /// </summary>
        private void Factor_Forosh_List_FormClosed(object sender, FormClosedEventArgs e)
        {
            This_Page_Load_First = true;

            // Each table is dereferenced directly, so each must have been assigned before the form
            // closes.
            dtFactor_PForosh.Dispose(); dtFactor_Forosh.Dispose(); dtFactor_BForosh.Dispose(); dtFactor_TForosh.Dispose();
            dtUsers.Dispose(); dtSearch.Dispose(); dtSearch1.Dispose();
        }
        /// <summary>
        /// The four radio handlers keep exactly one filter mode editable. Each acts only when its
        /// own button becomes checked; the button being unchecked needs no work, because the newly
        /// checked button's handler sets the read-only state of all five boxes.
        /// </summary>
        private void rdoShamel_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoShamel.Checked)
            {
                txtShamel.ReadOnly = false; txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = true; txtBozorgtar.ReadOnly = true; txtKochektar.ReadOnly = true;
            }
        }

        /// <summary>
        /// Only txtMosavi accepts input in this mode.
        /// </summary>
        private void rdoMosavi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMosavi.Checked)
            {
                txtShamel.ReadOnly = true; txtMosavi.ReadOnly = false;
                txtNaMosavi.ReadOnly = true; txtBozorgtar.ReadOnly = true; txtKochektar.ReadOnly = true;
            }
        }

        /// <summary>
        /// This is the only mode that unlocks two boxes at once, txtBozorgtar and txtKochektar, so
        /// both bounds can be typed.
        /// </summary>
        private void rdoBozorgtar_Kochektar_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBozorgtar_Kochektar.Checked)
            {
                txtShamel.ReadOnly = true; txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = true; txtBozorgtar.ReadOnly = false; txtKochektar.ReadOnly = false;
            }
        }

        /// <summary>
        /// Only txtNaMosavi accepts input in this mode.
        /// </summary>
        private void rdoNaMosavi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNaMosavi.Checked)
            {
                txtShamel.ReadOnly = true; txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = false; txtBozorgtar.ReadOnly = true; txtKochektar.ReadOnly = true;
            }
        }

        /// <summary>
        /// Follows the usual Windows Forms dispose pattern: the designer components container is
        /// released only on an explicit dispose with disposing true, and the base class then
        /// disposes the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
