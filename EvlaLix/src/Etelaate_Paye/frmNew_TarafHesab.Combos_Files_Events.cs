/*
 * Fills the form's lookup combo boxes from database tables, reloads them when a parent selection
 * changes or an add dialog closes, and manages a grid of attached files. Each loader runs a query
 * through a helper's select method, binds the resulting table and names its display and value
 * columns. The bank and branch-city loaders filter child rows by the selected parent ID.
 * GlobalVars.Update_Action is shared with the child dialogs: some handlers set it to "cancel"
 * before opening one and reload only if it comes back "ok". Files enter the grid from disk or the
 * scanner, and the grid's click handler opens, previews or deletes them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;



using ClassLayer;

using FarsiMessageBox;
using Image = System.Drawing.Image;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmNew_TarafHesab : Form
    {
        #region FarsiFunction

        /// <summary>
        /// Fills the branch city combo with the cities of the selected province plus those whose
        /// province ID is 1. With province 5 selected, the query ends in "ID_tbl_Ostan=1 or
        /// ID_tbl_Ostan=5". The guard skips the call until the province combo has a value column
        /// and visible text. A non-numeric SelectedValue makes int.Parse throw, and the catch shows
        /// that as a message.
        /// </summary>
        private void Load_Cmb_Shahr_Ostan_Branch()
        {
            try
            {
                if (cmbOstan_Branch.ValueMember != null && cmbOstan_Branch.ValueMember != "" && cmbOstan_Branch.Text.Trim() != "")
                {
                    dtShahr_Ostan_Branch = sahrostan_class.select("select * from tbl_SharOstan where ID_tbl_Ostan=1 or ID_tbl_Ostan=" + int.Parse(cmbOstan_Branch.SelectedValue.ToString()));
                    cmbShahr_Ostan_Branch.DataSource = dtShahr_Ostan_Branch;
                    cmbShahr_Ostan_Branch.DisplayMember = "Name_SharOstan";
                    cmbShahr_Ostan_Branch.ValueMember = "ID_tbl_SharOstan";
                }
            }
            catch (Exception exp) { MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        #endregion

        #region Function

        /// <summary>
        /// Rebinds the job combo to every row of tbl_Job. btnAdd_Job_TarafHesab_Click calls it
        /// again after the job dialog reports a change.
        /// </summary>
        private void Load_Cmb_Job()
        {
            try
            {
                dtJob = job_class.select("select * from tbl_Job");
                cmbJob_TarafHesab.DataSource = dtJob;
                cmbJob_TarafHesab.DisplayMember = "Title_Job";
                cmbJob_TarafHesab.ValueMember = "ID_tbl_Job";
            }
            catch (Exception exp) { MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Rebinds the bank combo, then loads the branches of whichever bank is now selected.
        /// Setting DataSource raises SelectedIndexChanged while ValueMember is still empty, so that
        /// handler's guard skips the call. The explicit call at the end loads the branches once the
        /// value column is named.
        /// </summary>
        private void Load_Cmb_Bank()
        {
            try
            {
                dtBank = bank_class.select("select * from tbl_Bank");
                cmbBank_TarafHesab.DataSource = dtBank;
                cmbBank_TarafHesab.DisplayMember = "Name_Bank";
                cmbBank_TarafHesab.ValueMember = "ID_tbl_Bank";
                Load_Cmb_BanhBank();
            }
            catch (Exception exp) { MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        private void Load_Cmb_BanhBank()
        {
            try
            {
                // Resets the shared flag to "cancel" on each load, so an "ok" left by an earlier
                // dialog is not read later as a new change.
                GlobalVars.Update_Action = "cancel";
                if (cmbBank_TarafHesab.ValueMember != null && cmbBank_TarafHesab.ValueMember != "" && cmbBank_TarafHesab.Text.Trim() != "")
                {
                    // The filter is built the same way as for cities: with bank 3 selected it
                    // keeps the branches of bank 3 and of bank 1.
                    dtBanch_Bank = banchBank_class.select("select * from tbl_BanchBank where ID_tbl_Bank=1 or ID_tbl_Bank=" + int.Parse(cmbBank_TarafHesab.SelectedValue.ToString()));
                    cmbBanch_Bank_TarafHesab.DataSource = dtBanch_Bank;
                    cmbBanch_Bank_TarafHesab.DisplayMember = "Name_BanchBank";
                    cmbBanch_Bank_TarafHesab.ValueMember = "ID_tbl_BanchBank";
                }
            }
            catch (Exception exp) { MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Rebinds the account type combo to every row of tbl_TypeHesab, showing TypeHesab and
        /// keeping ID_tbl_TypeHesab as the value.
        /// </summary>
        private void Load_Cmb_Type_Hesab()
        {
            try
            {
                dtType_Hesab = typeHesab_class.select("select * from tbl_TypeHesab");
                cmbType_Hesab_Bank_TarafHesab.DataSource = dtType_Hesab;
                cmbType_Hesab_Bank_TarafHesab.DisplayMember = "TypeHesab";
                cmbType_Hesab_Bank_TarafHesab.ValueMember = "ID_tbl_TypeHesab";
            }
            catch (Exception exp) { MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        #endregion

        #region Form-Events

        private void btnAdd_Job_TarafHesab_Click(object sender, EventArgs e)
        {
            // Resetting the flag before the dialog opens means the reload runs only if frmJob sets
            // it to "ok" during this showing.
            GlobalVars.Update_Action = "cancel";
            new frmJob().ShowDialog();
            if (GlobalVars.Update_Action == "ok") Load_Cmb_Job();
        }

        /// <summary>
        /// The same guard as in Load_Cmb_BanhBank keeps this from running during binding, while
        /// ValueMember has not yet been set.
        /// </summary>
        private void cmbBank_TarafHesab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBank_TarafHesab.ValueMember != null && cmbBank_TarafHesab.ValueMember != "" && cmbBank_TarafHesab.Text.Trim() != "") Load_Cmb_BanhBank();
        }

        /// <summary>
        /// Selection changes in the plain combos only reset the shared flag to "cancel" and reload
        /// nothing.
        /// </summary>
        private void cmbType_Hesab_Bank_TarafHesab_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalVars.Update_Action = "cancel";
        }

        /// <summary>
        /// Each province combo has its own handler that reloads its matching city combo.
        /// </summary>
        private void cmbOstan_SelectedIndexChanged(object sender, EventArgs e)
        {
            Load_Cmb_Shahrostan();
        }
        private void cmbOstan1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Load_Cmb_Shahrostan1();
        }
        private void cmbOstan_Asli_SelectedIndexChanged(object sender, EventArgs e)
        {
            Load_Cmb_Shahrostan_Asli();
        }
        private void cmbOstan_Tv_SelectedIndexChanged(object sender, EventArgs e)
        {
            Load_Cmb_Shahrostan_Tv();
        }
        private void cmbOstan_Sd_SelectedIndexChanged(object sender, EventArgs e)
        {
            Load_Cmb_Shahrostan_Sd();
        }
        private void cmbOstan_Branch_SelectedIndexChanged(object sender, EventArgs e)
        {
            Load_Cmb_Shahr_Ostan_Branch();
        }
        private void cmbShahrostan_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalVars.Update_Action = "cancel";
        }
        private void cmbShahrostan1_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalVars.Update_Action = "cancel";
        }
        private void cmbShahrostan_Asli_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalVars.Update_Action = "cancel";
        }

        /// <summary>
        /// Index 0 switches the name and national-ID labels to the wording for a person and enables
        /// the name box. Any other index shows the company wording and leaves
        /// TName_TarafHesab.Enabled as it was.
        /// </summary>
        private void cmbType_TarafHesab_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalVars.Update_Action = "cancel";

            if (cmbType_TarafHesab.SelectedIndex == 0)
            {
                LblName_TarafHesab.Text = "نام و نام خانوادگی :";
                lbl_Code_Shenase_Melli.Text = "کد ملی :";
                TName_TarafHesab.Enabled = true;
            }
            else
            {
                LblName_TarafHesab.Text = "نام شرکت :";
                lbl_Code_Shenase_Melli.Text = "شناسه ملی :";
            }
        }

        /// <summary>
        /// One dialog serves banks, branches and account types, chosen by its first argument. After
        /// it closes, banks (with their branches) and account types are reloaded whatever the
        /// dialog did.
        /// </summary>
        private void btnAdd_Bank_TarafHesab_Click(object sender, EventArgs e)
        {
            new frmBank_Shobe_Hesab("Bank", 0).ShowDialog();
            Load_Cmb_Bank();
            Load_Cmb_Type_Hesab();
        }
        private void btnAdd_Shobe_Bank_TarafHesab_Click(object sender, EventArgs e)
        {
            new frmBank_Shobe_Hesab("Banch_Bank", 0).ShowDialog();
            Load_Cmb_Bank();
            Load_Cmb_Type_Hesab();
        }

        private void btnAdd_Type_Hesab_Bank_TarafHesab_Click(object sender, EventArgs e)
        {
            new frmBank_Shobe_Hesab("Type_Hesab", 0).ShowDialog();
            Load_Cmb_Bank();
            Load_Cmb_Type_Hesab();
        }

        /// <summary>
        /// Lets the user pick several JPG, PNG or PDF files and appends one grid row per file, in
        /// the order FileNames returns them.
        /// </summary>
        private void btnFile_From_Computer_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog FD = new OpenFileDialog();
                FD.Filter = "All Support Formats|*.jpg;*.jpeg;*.pdf;*.png;|JPG Files|*.jpg;*.jpeg|PNG Files|*.png|PDF Files|*.pdf";
                FD.Multiselect = true;

                if (FD.ShowDialog() == DialogResult.OK)
                {
                    GlobalVars.Update_Action = "cancel";

                    foreach (var item in FD.FileNames)
                    {
                        var len = new FileInfo(item).Length;

                        // The limit is 500000 bytes. A 600000-byte file stops the loop with a
                        // message, while files earlier in the same selection stay in the grid.
                        if (len > 500000)
                        {
                            FD.FileName = "";
                            MessageBox.Show("!حجم فایل انتخاب شده می بایست، حداکثر تا 500 کیلوبایت باشد");
                            return;
                        }

                        // Each new row holds the extension, the show and delete icons, the full
                        // path and a "0" marker. CellClick treats a row whose ID cell is "" or "0"
                        // as a file still on disk.
                        DG_TarafHesab_Files.Rows.Add("", "", Path.GetExtension(item), "", pictureShow.Image, pictureDel.Image, item, "0");
                    }
                }
            }
            catch (Exception exp) { MessageBox.Show(exp.Message); }
        }

        /// <summary>
        /// A row is added only when the scanner dialog sets the flag back to "ok". Its path is read
        /// from GlobalVars.Scan_FileName.
        /// </summary>
        private void btnFile_From_Scaner_Click(object sender, EventArgs e)
        {
            GlobalVars.Update_Action = "cancel";
            new Settings.frmScanner().ShowDialog();

            if (GlobalVars.Update_Action == "ok")
            {
                DG_TarafHesab_Files.Rows.Add("", "", Path.GetExtension(GlobalVars.Scan_FileName), "", pictureShow.Image, pictureDel.Image, GlobalVars.Scan_FileName, "0");
            }
        }

        /// <summary>
        /// Acts on the clicked row. The show column opens or previews the file, and the delete
        /// column removes it after confirmation.
        /// </summary>
        private void DG_TarafHesab_Files_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalVars.Update_Action = "cancel";

                // Returns on an empty grid or on a header click, whose RowIndex is -1.
                if ((DG_TarafHesab_Files.Rows.Count <= 0) || (e.RowIndex < 0)) return;

                if (DG_TarafHesab_Files["clmShow", DG_TarafHesab_Files.CurrentRow.Index].Selected)
                {
                    byte[] btArray = null;
                    string path = "";

                    if (DG_TarafHesab_Files["clmShow", DG_TarafHesab_Files.CurrentRow.Index].Selected)
                    {
                        // Rows not yet stored, with an ID of "" or "0", open straight from their
                        // disk path through the shell. Nothing happens if that file no longer
                        // exists.
                        if ((DG_TarafHesab_Files["ID_tbl_Files_TarafHesab", DG_TarafHesab_Files.CurrentRow.Index].Value.ToString() == "") || (DG_TarafHesab_Files["ID_tbl_Files_TarafHesab", DG_TarafHesab_Files.CurrentRow.Index].Value.ToString() == "0"))
                        {
                            if (File.Exists(DG_TarafHesab_Files["Path_Files_TarafHesab", DG_TarafHesab_Files.CurrentRow.Index].Value.ToString()))
                                System.Diagnostics.Process.Start(DG_TarafHesab_Files["Path_Files_TarafHesab", DG_TarafHesab_Files.CurrentRow.Index].Value.ToString());
                        }
                        else
                        {
                            // The cell already holds an extension, and GetExtension(".pdf")
                            // returns ".pdf". The match ignores case, so ".PDF" also takes the
                            // PDF branch.
                            if (string.Equals(Path.GetExtension(DG_TarafHesab_Files["Extention_Files_TarafHesab", DG_TarafHesab_Files.CurrentRow.Index].Value.ToString()), ".pdf", StringComparison.OrdinalIgnoreCase))
                            {
                                string sh = DateTime.Now.ToString("HHmmss");

                                // Stored rows carry their content as bytes in
                                // Byte_Files_TarafHesab, so the PDF is written to a temp file
                                // before it is opened.
                                btArray = (byte[])DG_TarafHesab_Files["Byte_Files_TarafHesab", DG_TarafHesab_Files.CurrentRow.Index].Value;

                                // At 14:30:05 this gives "143005_Cyvivan_143005.pdf". Two opens
                                // within one second reuse the same path. The TempFile folder must
                                // exist, or WriteAllBytes throws.
                                path = Application.StartupPath + @"\TempFile\" + sh + "_Cyvivan_" + DateTime.Now.ToString("HHmmss") + ".pdf";

                                File.WriteAllBytes(path, btArray);

                                System.Diagnostics.Process.Start(path);
                            }
                            else
                            {
                                // Other stored files are decoded as an image and shown in
                                // pictureBox1. The image is then saved under a name such as
                                // "picture_Cyvivan_143005.jpg" and opened.
                                btArray = (byte[])DG_TarafHesab_Files["Byte_Files_TarafHesab", DG_TarafHesab_Files.CurrentRow.Index].Value;
                                MemoryStream mStream = new MemoryStream(btArray);

                                pictureBox1.Image = Image.FromStream(mStream); ;

                                path = Application.StartupPath + @"\TempFile\picture_Cyvivan_" + DateTime.Now.ToString("HHmmss") + ".jpg";

                                pictureBox1.Image.Save(path);
                                System.Diagnostics.Process.Start(path);
                            }
                        }
                    }
                }
                else if (DG_TarafHesab_Files["clmDel", DG_TarafHesab_Files.CurrentRow.Index].Selected)
                {
                    DialogResult result = MsgBox.ShowMessage(0, "فایل مورد نظر حذف می شود، آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    // The row is deleted when the dialog returns No, given the button texts passed
                    // above.
                    if (result == System.Windows.Forms.DialogResult.No)
                    {
                        // Only a nonzero ID is passed to Files_TarafHesab_class before Delete is
                        // called. The grid row is removed either way.
                        if (long.Parse(DG_TarafHesab_Files["ID_tbl_Files_TarafHesab", DG_TarafHesab_Files.CurrentRow.Index].Value.ToString()) != 0)
                        {
                            Files_TarafHesab_class._ID_tbl_Files_TarafHesab = long.Parse(DG_TarafHesab_Files["ID_tbl_Files_TarafHesab", DG_TarafHesab_Files.CurrentRow.Index].Value.ToString());
                            Files_TarafHesab_class.Delete();
                        }

                        // Removal uses e.RowIndex, while the checks above read CurrentRow.
                        DataGridViewRow row1 = (DataGridViewRow)DG_TarafHesab_Files.Rows[e.RowIndex];
                        DG_TarafHesab_Files.Rows.Remove(row1);
                    }
                }
            }
            catch (Exception exp) { MsgBox.ShowMessage(0, exp.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        private void DG_TarafHesab_Files_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Writes the 1-based row number into the first column each time a cell is formatted,
            // so numbering follows additions and removals: row index 2 shows 3.
            DG_TarafHesab_Files.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        private void btnAdd_Group_Click(object sender, EventArgs e)
        {
            // The group combo is reloaded after this dialog closes, whatever its result.
            frmGroup_TarafHesab frmadd = new frmGroup_TarafHesab();
            frmadd.ShowDialog();
            Load_Cmb_Group();
        }

        #endregion

    }
}
