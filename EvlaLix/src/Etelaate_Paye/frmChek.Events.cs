/*
 * Routes frmChek's keyboard shortcuts to the same click handlers its buttons use, disposes the
 * form's DataTable fields when it closes, and exports each tab's grid through the shared Excel
 * helper. The key handler chooses its action by tabControl2.SelectedIndex, so the tab order and
 * these index checks must stay in step.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmChek : Form
    {
        // Keys of each tab, as its buttons and tooltips name them: Esc closes, Ctrl+N new,
        // Ctrl+S saves, Ctrl+E exports to Excel, Ctrl+P prints the list.
        private void frmChek_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape is tested before the modifier check, so it closes the form whether or not
            // Ctrl is held.
            if (e.KeyCode == Keys.Escape) { Close(); return; }
            // Only Ctrl on its own passes this test; with Ctrl+Shift or Ctrl+Alt, ModifierKeys
            // differs from Keys.Control and the key is ignored.
            if (ModifierKeys != Keys.Control) return;
            if (tabControl2.SelectedIndex == 0)//Tab Daste Chek
            {
                // Testing each button's Enabled state keeps a shortcut from running an action
                // whose button is disabled; Ctrl+N on this tab runs without such a test.
                if (e.KeyCode == Keys.N) btnNew_DasteChek_Click(null, null);
                else if (e.KeyCode == Keys.S && btnSave_DasteChek.Enabled) btnSave_DasteChek_Click(null, null);
                else if (e.KeyCode == Keys.E && btnExport_Excel_DasteChek.Enabled) btnExport_Excel_DasteChek_Click(null, null);
            }
            else if (tabControl2.SelectedIndex == 1)//Tab Daryaft Chek
            {
                // Handlers are called with a null sender and null args; none of the handlers shown
                // here reads them.
                if (e.KeyCode == Keys.N && btnAdd_Daryaft_Chek.Enabled) btnAdd_Daryaft_Chek_Click(null, null);
                else if (e.KeyCode == Keys.E && btnExport_Excel_Daryaft_Chek.Enabled) btnExport_Excel_Daryaft_Chek_Click(null, null);
            }
            else if (tabControl2.SelectedIndex == 2)//Tab Pardakht Chek
            {
                if (e.KeyCode == Keys.N && btnAdd_Pardakht_Chek.Enabled) btnAdd_Pardakht_Chek_Click(null, null);
                else if (e.KeyCode == Keys.E && btnExport_Excel_Pardakht_Chek.Enabled) btnExport_Excel_Pardakht_Chek_Click(null, null);
                else if (e.KeyCode == Keys.P && btnPrint_List_Pardakht_Chek.Enabled) btnPrint_List_Pardakht_Chek_Click(null, null);
            }
            else if (tabControl2.SelectedIndex == 3)//Tab Pardakht Chek1
            {
                if (e.KeyCode == Keys.N && btnAdd_Pardakht_Chek1.Enabled) btnAdd_Pardakht_Chek1_Click(null, null);
                else if (e.KeyCode == Keys.E && btnExport_Excel_Pardakht_Chek1.Enabled) btnExport_Excel_Pardakht_Chek1_Click(null, null);
                else if (e.KeyCode == Keys.P && btnPrint_List_Pardakht_Chek1.Enabled) btnPrint_List_Pardakht_Chek1_Click(null, null);
            }
        }

        private void frmChek_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Dispose is called on every table field directly, so each field must have been
            // assigned before the form closes.
            dtChek.Dispose();
            dtHesab.Dispose();
            dtSearch.Dispose();
            dtDaryaft_Chek.Dispose();
            dtPardakht_Chek.Dispose();
            dtPardakht_Chek1.Dispose();
            dtState_Sefid_Chek.Dispose();
        }

        private void btnExport_Excel_DasteChek_Click(object sender, EventArgs e)
        {
            Amaliyat_Maly.Export_Excel_Grid.Save(this, dgChek, "لیست چک", "Chek");
        }

        private void btnExport_Excel_Daryaft_Chek_Click(object sender, EventArgs e)
        {
            Amaliyat_Maly.Export_Excel_Grid.Save(this, DGDaryaft_Chek, "لیست چک های دریافتنی", "Daryaft_Chek");
        }

        private void btnExport_Excel_Pardakht_Chek_Click(object sender, EventArgs e)
        {
            Amaliyat_Maly.Export_Excel_Grid.Save(this, DGPardakht_Chek, "لیست چک های پرداختنی", "Pardakht_Chek");
        }

        private void btnExport_Excel_Pardakht_Chek1_Click(object sender, EventArgs e)
        {
            // Uses the same title and the same name, Pardakht_Chek, as the DGPardakht_Chek export
            // above.
            Amaliyat_Maly.Export_Excel_Grid.Save(this, DGPardakht_Chek1, "لیست چک های پرداختنی", "Pardakht_Chek");
        }
    }
}
