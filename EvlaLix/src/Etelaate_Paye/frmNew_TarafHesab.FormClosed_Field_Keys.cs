/*
 * On close, the form can rewrite the stored file rows and work-history rows of record
 * ID_tbl_TarafHesab1 from the rows held in dtOld_Files_TarafHesab and dtOld_Savabeg_TarafHesab. It
 * then disposes its DataTables and empties the TempFile folder under the startup path. The rest of
 * the code handles keyboard entry: Enter on each field moves focus along a fixed chain, and the
 * last field of a page switches tabControl1 or tabKarmand to its next page. Numeric boxes accept
 * only digits and backspace at key-press level and block Ctrl+X and Ctrl+V at key-down level, and
 * their TextChanged handlers rewrite the text as a canonical number with the caret at the end. The
 * balance-type combos set their matching balance box to "0" when a fixed label is chosen, which in
 * turn runs that box's TextChanged formatting.
 */
using DataLayer;
using FarsiMessageBox;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmNew_TarafHesab : Form
    {
        /// <summary>
        /// Runs after the form has closed. When GlobalVars.Update_Action is "cancel", it deletes
        /// the child rows stored for ID_tbl_TarafHesab1 and inserts the rows of the dtOld tables
        /// again, so the stored rows end up matching those tables. In every case it then disposes
        /// the tables and clears the temp folder.
        /// </summary>
        private void frmNew_TarafHesab_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A single try covers every step, so the first exception stops all that follow: a
            // failed insert, for example, skips the remaining restores, the Dispose calls and the
            // temp-folder cleanup, and only the message box below is shown.
            try
            {
                ////////////////////  بستن فرم فایلهای پشتیبانگیری سحف شده  زمانی که درخواست لغو میشود //////////
                if (ClassLayer.GlobalVars.Update_Action == "cancel")
                {
                    
                    // delete_ID_tbl_TarafHesab takes no arguments, so the values set on the class
                    // beforehand are how the ID reaches it; the assignment must come before the
                    // call.
                    Files_TarafHesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                    // The delete runs before the loop so the saved rows are not added on top of
                    // the current ones; with two rows in dtOld_Files_TarafHesab, this is one
                    // delete followed by two insert calls.
                    Files_TarafHesab_class.delete_ID_tbl_TarafHesab();
                    // An empty snapshot table skips the loop body entirely, leaving only the
                    // effect of the delete.
                    for (int i = 0; i < dtOld_Files_TarafHesab.Rows.Count; i++)
                    {
                        Files_TarafHesab_class._Desc_Files_TarafHesab = dtOld_Files_TarafHesab.Rows[i]["Desc_Files_TarafHesab"].ToString();
                        Files_TarafHesab_class._Extention_Files_TarafHesab = dtOld_Files_TarafHesab.Rows[i]["Extention_Files_TarafHesab"].ToString();
                        // The cast needs the column to hold a byte array; a DBNull value fails the
                        // cast and the method ends in the catch block.
                        Files_TarafHesab_class._Byte_Files_TarafHesab = (byte[])dtOld_Files_TarafHesab.Rows[i]["Byte_Files_TarafHesab"];
                        // The ID is set again on each pass, so every inserted row is tied to the
                        // same record that the delete above targeted.
                        Files_TarafHesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                        Files_TarafHesab_class.insert();
                    }
                    // The history rows follow the same delete-then-insert order, and they are
                    // handled only after all file rows are done.
                    Savabeg_TarafHesb_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                    Savabeg_TarafHesb_class.delete_ID_tbl_TarafHesab();
                    for (int i = 0; i < dtOld_Savabeg_TarafHesab.Rows.Count; i++)
                    {
                        // The begin and end dates are copied across as their text form, with no
                        // date parsing.
                        Savabeg_TarafHesb_class._SavabegKary_Begin_Date_TarafHesab = dtOld_Savabeg_TarafHesab.Rows[i]["SavabegKary_Begin_Date_TarafHesab"].ToString();
                        Savabeg_TarafHesb_class._SavabegKary_End_Date_TarafHesab = dtOld_Savabeg_TarafHesab.Rows[i]["SavabegKary_End_Date_TarafHesab"].ToString();
                        // The column is read as text and parsed as an int, so a stored "45"
                        // becomes 45; blank or non-integer text throws and lands in the catch
                        // block.
                        Savabeg_TarafHesb_class._SavabegKary_Totall_Days_TarafHesab = int.Parse(dtOld_Savabeg_TarafHesab.Rows[i]["SavabegKary_Totall_Days_TarafHesab"].ToString());
                        Savabeg_TarafHesb_class._SavabegKaryk_Makan_TarafHesab = dtOld_Savabeg_TarafHesab.Rows[i]["SavabegKaryk_Makan_TarafHesab"].ToString();
                        Savabeg_TarafHesb_class._SavabegKary_Semat_TarafHesab = dtOld_Savabeg_TarafHesab.Rows[i]["SavabegKary_Semat_TarafHesab"].ToString();
                        Savabeg_TarafHesb_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                        Savabeg_TarafHesb_class.Insert();
                    }
                }
                // Disposal runs whether or not the cancel branch ran, and it comes after that
                // branch because the restore loops still read the dtOld tables.
                dtOld_TarafHesab.Dispose();
                dtOld_Files_TarafHesab.Dispose();
                dtOld_Savabeg_TarafHesab.Dispose();
               
                dtOstan.Dispose();
                dtSharOstan.Dispose();
                dtJob.Dispose();

                dtOstan1.Dispose();
                dtSharOstan1.Dispose();
                dtMahale_Tavalod.Dispose();
                dtMahale_Sodor.Dispose();
                dtBank.Dispose();
                dtBanch_Bank.Dispose();
                dtType_Hesab.Dispose();
                dtSearch.Dispose();
                // The folder sits under Application.StartupPath; if it does not exist, GetFiles
                // throws DirectoryNotFoundException and the catch shows that message.
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Application.StartupPath + @"\TempFile");
                // GetFiles lists only files directly inside the folder, so subfolders and their
                // contents stay; a file that cannot be deleted throws and ends the loop early.
                foreach (System.IO.FileInfo file in di.GetFiles())
                {
                    file.Delete();
                }
            }
            catch (Exception ex)
            {
                // Errors appear only as this right-aligned message box with an OK button; the
                // close itself cannot be stopped here, because FormClosed fires after the form has
                // closed.
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// First link of the Enter chain on the first page: cmbType_TarafHesab, cmbGroup,
        /// TName_TarafHesab, TCodeMelli_TarafHesab, TCodeEgtesad_TarafHesab, cmbJob_TarafHesab,
        /// TMarrid_Date_TarafHesab, TBirthDay_TarafHesab, then the tab change. Only KeyCode is
        /// checked, so Shift+Enter or Ctrl+Enter advance as well.
        /// </summary>
        private void cmbType_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbGroup.Focus();
            }
        }

        private void cmbGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TName_TarafHesab.Focus();
            }
        }

        private void TName_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TCodeMelli_TarafHesab.Focus();
            }
        }

        /// <summary>
        /// Setting SuppressKeyPress also sets Handled, so the box does not act on Ctrl+X or Ctrl+V
        /// and no KeyPress follows for that keystroke; the KeyPress handler below then filters the
        /// characters that are typed.
        /// </summary>
        private void TCodeMelli_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Enter)
            {
                TCodeEgtesad_TarafHesab.Focus();
            }
        }

        /// <summary>
        /// The test passes a character only if it lies between '0' and '9' or has code 8,
        /// backspace; anything else, such as 'a', '-' or '.', is marked handled and never inserted.
        /// </summary>
        private void TCodeMelli_TarafHesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar < '0' || e.KeyChar > '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void TCodeEgtesad_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbJob_TarafHesab.Focus();
            }
        }

        private void cmbJob_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TMarrid_Date_TarafHesab.Focus();
            }
        }

        private void TMarrid_Date_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TBirthDay_TarafHesab.Focus();
            }
        }

        /// <summary>
        /// Selects the page at zero-based index 1 of tabControl1, which ends the first page's
        /// chain.
        /// </summary>
        private void TBirthDay_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tabControl1.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// The second page's chains start at the check boxes: chkKharidar_TarafHesab leads to its
        /// balance box and then to cmbType_Mande_AvalDore_Kharidar.
        /// </summary>
        private void chkKharidar_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TMande_AvalDore_Kharidar.Focus();
            }
        }

        private void TMande_AvalDore_Kharidar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Enter)
            {
                cmbType_Mande_AvalDore_Kharidar.Focus();
            }
        }

        private void TMande_AvalDore_Kharidar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar < '0' || e.KeyChar > '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Keeps the balance box as a grouped whole number. With "0" shown, typing 5 gives "05",
        /// which parses to 5 and shows "5"; typing three more zeros gives "5000", which becomes
        /// "5,000". Assigning Text here raises TextChanged again, and that pass turns "5,000" back
        /// into the same "5,000".
        /// </summary>
        private void TMande_AvalDore_Kharidar_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TMande_AvalDore_Kharidar.Text != string.Empty)
                {
                    TMande_AvalDore_Kharidar.Text = double.Parse(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", "")).ToString("#,0");
                    // Puts the caret at the end with nothing selected, so the next digit lands
                    // after the number rather than wherever the Text assignment left the caret.
                    TMande_AvalDore_Kharidar.Select(TMande_AvalDore_Kharidar.TextLength, 0);
                }
                else
                    TMande_AvalDore_Kharidar.Text = "0";
            }
            catch (Exception ex)
            {
                // Any parse failure resets the box to "0" before the message appears; that
                // assignment runs this handler again, and this time it formats "0" without error.
                TMande_AvalDore_Kharidar.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void cmbType_Mande_AvalDore_Kharidar_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// chkTamin_Konande_TarafHesab begins the second chain on this page, through
        /// TMande_AvalDore_TaminKonande to its type combo.
        /// </summary>
        private void chkTamin_Konande_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TMande_AvalDore_TaminKonande.Focus();
            }
        }

        private void TMande_AvalDore_TaminKonande_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Enter)
            {
                cmbType_Mande_AvalDore_TaminKonande.Focus();
            }
        }

        private void TMande_AvalDore_TaminKonande_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar < '0' || e.KeyChar > '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Follows the same rules as the buyer balance handler above: commas are stripped, "1234"
        /// becomes "1,234", empty text becomes "0", and a failure resets the box to "0".
        /// </summary>
        private void TMande_AvalDore_TaminKonande_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TMande_AvalDore_TaminKonande.Text != string.Empty)
                {
                    TMande_AvalDore_TaminKonande.Text = double.Parse(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", "")).ToString("#,0");
                    TMande_AvalDore_TaminKonande.Select(TMande_AvalDore_TaminKonande.TextLength, 0);
                }
                else
                    TMande_AvalDore_TaminKonande.Text = "0";
            }
            catch (Exception ex)
            {
                TMande_AvalDore_TaminKonande.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Enter on this combo ends the second page and selects tabControl1 page index 2.
        /// </summary>
        private void cmbType_Mande_AvalDore_TaminKonande_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tabControl1.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Third page chain: TChelPhone_TarafHesab, fax, email, website, then cmbOstan and
        /// cmbShahrostan with the home postal code, phone and address, then cmbOstan1 and
        /// cmbShahrostan1 with the MahaleKar postal code, phone and address.
        /// </summary>
        private void TChelPhone_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TFax_TarafHesab.Focus();
            }
        }

        private void TFax_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TEmail_TarafHesab.Focus();
            }
        }

        private void TEmail_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TWebsite_TarafHesab.Focus();
            }
        }

        private void TWebsite_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbOstan.Focus();
            }
        }

        /// <summary>
        /// cmbOstan leads to the home-address fields and cmbOstan1 to the MahaleKar fields, so the
        /// two province/city pairs feed different address blocks.
        /// </summary>
        private void cmbOstan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbShahrostan.Focus();
            }
        }

        private void cmbShahrostan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TCodePosti_Home_TarafHesab.Focus();
            }
        }

        private void TCodePosti_Home_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TTell_Home_TarafHesab.Focus();
            }
        }

        private void TTell_Home_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TAddress_Home_TarafHesab.Focus();
            }
        }

        private void TAddress_Home_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbOstan1.Focus();
            }
        }

        private void cmbOstan1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbShahrostan1.Focus();
            }
        }

        private void cmbShahrostan1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TCodePosti_MahaleKar_TarafHesab.Focus();
            }
        }

        private void TCodePosti_MahaleKar_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TTell_MahaleKar_TarafHesab.Focus();
            }
        }

        private void TTell_MahaleKar_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TAddress_MahaleKar_TarafHesab.Focus();
            }
        }

        /// <summary>
        /// The last MahaleKar address field ends the third page and selects tabControl1 page index
        /// 3.
        /// </summary>
        private void TAddress_MahaleKar_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tabControl1.SelectedIndex = 3;
            }
        }

        /// <summary>
        /// Fourth page chain: bank, branch, account type, account number, then the two numeric
        /// limit boxes TSagf_Eteb_Snd_TarafHesab and TSagf_Eteb_Ngd_TarafHesab.
        /// </summary>
        private void cmbBank_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbBanch_Bank_TarafHesab.Focus();
            }
        }

        private void cmbBanch_Bank_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbType_Hesab_Bank_TarafHesab.Focus();
            }
        }

        private void cmbType_Hesab_Bank_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                THesabNumber_TarafHesab.Focus();
            }
        }

        private void THesabNumber_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TSagf_Eteb_Snd_TarafHesab.Focus();
            }
        }

        private void TSagf_Eteb_Snd_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Enter)
            {
                TSagf_Eteb_Ngd_TarafHesab.Focus();
            }
        }

        private void TSagf_Eteb_Snd_TarafHesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar < '0' || e.KeyChar > '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Uses the same grouped-number formatting as the balance boxes, so 2000000 shows as
        /// "2,000,000" and clearing the box shows "0".
        /// </summary>
        private void TSagf_Eteb_Snd_TarafHesab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TSagf_Eteb_Snd_TarafHesab.Text != string.Empty)
                {
                    TSagf_Eteb_Snd_TarafHesab.Text = double.Parse(TSagf_Eteb_Snd_TarafHesab.Text.Trim().Replace(",", "")).ToString("#,0");
                    TSagf_Eteb_Snd_TarafHesab.Select(TSagf_Eteb_Snd_TarafHesab.TextLength, 0);
                }
                else
                    TSagf_Eteb_Snd_TarafHesab.Text = "0";
            }
            catch (Exception ex)
            {
                TSagf_Eteb_Snd_TarafHesab.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void TSagf_Eteb_Ngd_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the second limit box selects tabControl1 page index 4, the last step of
                // this form's top-level chain.
                tabControl1.SelectedIndex = 4;
            }
        }

        private void TSagf_Eteb_Ngd_TarafHesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar < '0' || e.KeyChar > '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void TSagf_Eteb_Ngd_TarafHesab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TSagf_Eteb_Ngd_TarafHesab.Text != string.Empty)
                {
                    TSagf_Eteb_Ngd_TarafHesab.Text = double.Parse(TSagf_Eteb_Ngd_TarafHesab.Text.Trim().Replace(",", "")).ToString("#,0");
                    TSagf_Eteb_Ngd_TarafHesab.Select(TSagf_Eteb_Ngd_TarafHesab.TextLength, 0);
                }
                else
                    TSagf_Eteb_Ngd_TarafHesab.Text = "0";
            }
            catch (Exception ex)
            {
                TSagf_Eteb_Ngd_TarafHesab.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The employee balance box inside tabKarmand uses the same Ctrl+X/Ctrl+V blocking, digit
        /// filtering and grouped formatting as the other balance boxes.
        /// </summary>
        private void TMande_AvalDore_Karmand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Enter)
            {
                cmbType_Mande_AvalDore_Karmand.Focus();
            }
        }

        private void TMande_AvalDore_Karmand_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar < '0' || e.KeyChar > '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void TMande_AvalDore_Karmand_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TMande_AvalDore_Karmand.Text != string.Empty)
                {
                    TMande_AvalDore_Karmand.Text = double.Parse(TMande_AvalDore_Karmand.Text.Trim().Replace(",", "")).ToString("#,0");
                    TMande_AvalDore_Karmand.Select(TMande_AvalDore_Karmand.TextLength, 0);
                }
                else
                    TMande_AvalDore_Karmand.Text = "0";
            }
            catch (Exception ex)
            {
                TMande_AvalDore_Karmand.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// This switches the nested tabKarmand control, not tabControl1, to its page index 1.
        /// </summary>
        private void cmbType_Mande_AvalDore_Karmand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tabKarmand.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Chain on tabKarmand page 1: gender combo, ID-card number and serial, father's name
        /// field, then the education, military-service and marital combos, the two count boxes, and
        /// the insurance fields.
        /// </summary>
        private void cmbJensyat_Karmand_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TShomare_Shenasname_Karmand_TarafHesab.Focus();
            }
        }

        private void TShomare_Shenasname_Karmand_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TSerial_Shenasname_Karmand_TarafHesab.Focus();
            }
        }

        private void TSerial_Shenasname_Karmand_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TFathername_Karmand_TarafHesab.Focus();
            }
        }

        private void TFathername_Karmand_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbMadrakTahsily_Karmand_TarafHesab.Focus();
            }
        }

        private void cmbMadrakTahsily_Karmand_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbSarbazy_Karmand_TarafHesab.Focus();
            }
        }

        private void cmbSarbazy_Karmand_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbMarrid_Karmand_TarafHesab.Focus();
            }
        }

        private void cmbMarrid_Karmand_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TTedad_Farzand_Karmand_TarafHesab.Focus();
            }
        }

        private void TTedad_Farzand_Karmand_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Enter)
            {
                TTedad_Takafol_Karmand_TarafHesab.Focus();
            }
        }

        private void TTedad_Farzand_Karmand_TarafHesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar < '0' || e.KeyChar > '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// The counts are kept as plain integers with no grouping: long.Parse reads the text and
        /// "{0:0}" writes it back, so "007" becomes "7", "12345" stays "12345", and empty text
        /// becomes "0".
        /// </summary>
        private void TTedad_Farzand_Karmand_TarafHesab_TextChanged(object sender, EventArgs e)
        {
            if (TTedad_Farzand_Karmand_TarafHesab.Text != string.Empty)
            {
                TTedad_Farzand_Karmand_TarafHesab.Text = string.Format("{0:0}", long.Parse(TTedad_Farzand_Karmand_TarafHesab.Text.Trim()));
                // The caret goes back to the end because the Text assignment above moves it.
                TTedad_Farzand_Karmand_TarafHesab.Select(TTedad_Farzand_Karmand_TarafHesab.TextLength, 0);
            }
            else
                TTedad_Farzand_Karmand_TarafHesab.Text = "0";
        }

        /// <summary>
        /// The dependants count box follows the same key rules as the children count box: paste and
        /// cut shortcuts are blocked, and only digits and backspace are accepted.
        /// </summary>
        private void TTedad_Takafol_Karmand_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Enter)
            {
                TNumber_Bime_Karmand_TarafHesab.Focus();
            }
        }

        private void TTedad_Takafol_Karmand_TarafHesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar < '0' || e.KeyChar > '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Same integer normalisation as the children count: leading zeros are dropped and empty
        /// text becomes "0".
        /// </summary>
        private void TTedad_Takafol_Karmand_TarafHesab_TextChanged(object sender, EventArgs e)
        {
            if (TTedad_Takafol_Karmand_TarafHesab.Text != string.Empty)
            {
                TTedad_Takafol_Karmand_TarafHesab.Text = string.Format("{0:0}", long.Parse(TTedad_Takafol_Karmand_TarafHesab.Text.Trim()));
                TTedad_Takafol_Karmand_TarafHesab.Select(TTedad_Takafol_Karmand_TarafHesab.TextLength, 0);
            }
            else
                TTedad_Takafol_Karmand_TarafHesab.Text = "0";
        }

        private void TNumber_Bime_Karmand_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TNumber_BimeTakmily_Karmand_TarafHesab.Focus();
            }
        }

        private void TNumber_BimeTakmily_Karmand_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TSabegeBime_Karmand_TarafHesab.Focus();
            }
        }

        /// <summary>
        /// Enter in the insurance history box ends tabKarmand page 1 and selects tabKarmand page
        /// index 2.
        /// </summary>
        private void TSabegeBime_Karmand_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Enter)
            {
                tabKarmand.SelectedIndex = 2;
            }
        }

        private void TSabegeBime_Karmand_TarafHesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar < '0' || e.KeyChar > '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Insurance history is held as a plain integer in the same way as the two counts above,
        /// for example "030" becomes "30".
        /// </summary>
        private void TSabegeBime_Karmand_TarafHesab_TextChanged(object sender, EventArgs e)
        {
            if (TSabegeBime_Karmand_TarafHesab.Text != string.Empty)
            {
                TSabegeBime_Karmand_TarafHesab.Text = string.Format("{0:0}", long.Parse(TSabegeBime_Karmand_TarafHesab.Text.Trim()));
                TSabegeBime_Karmand_TarafHesab.Select(TSabegeBime_Karmand_TarafHesab.TextLength, 0);
            }
            else
                TSabegeBime_Karmand_TarafHesab.Text = "0";
        }

        /// <summary>
        /// When the chosen item's trimmed text equals the fixed label, the buyer balance becomes
        /// "0", and its TextChanged handler keeps that as "0"; any other choice leaves the typed
        /// amount as it is.
        /// </summary>
        private void cmbType_Mande_AvalDore_Kharidar_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbType_Mande_AvalDore_Kharidar.SelectedItem.ToString().Trim() == "بی حساب")
                TMande_AvalDore_Kharidar.Text = "0";
        }

        /// <summary>
        /// Same rule for the supplier balance box: the fixed label sets it to "0", and other
        /// choices leave it unchanged.
        /// </summary>
        private void cmbType_Mande_AvalDore_TaminKonande_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cmbType_Mande_AvalDore_TaminKonande.SelectedItem.ToString().Trim() == "بی حساب")
                TMande_AvalDore_TaminKonande.Text = "0";
        }

        /// <summary>
        /// Same rule for the employee balance box on tabKarmand.
        /// </summary>
        private void cmbType_Mande_AvalDore_Karmand_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbType_Mande_AvalDore_Karmand.SelectedItem.ToString().Trim() == "بی حساب")
                TMande_AvalDore_Karmand.Text = "0";
        }

        /// <summary>
        /// Designer-style Dispose: the components container is disposed only on an explicit dispose
        /// with a non-null container, and base.Dispose runs in every case so the Form releases its
        /// own resources.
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
