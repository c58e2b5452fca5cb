/*
 * Lets the user pick a .dbf file and shows its rows read-only in the grid, and Escape closes the
 * form. The click handler points a Jet connection at the file's folder, selects the table named
 * after the file, and binds the filled DataTable to dg.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Hogog
{
    /// <summary>
    /// Shows an insurance disk made by frmDisk_Bime: the dBase file chosen (DSKKAR, the header, or
    /// DSKWOR, the employees) is read through the same dBase IV provider frmDisk_Bime writes with.
    /// </summary>
    public partial class frmView_Disk_Bime : Form
    {

        public frmView_Disk_Bime()
        {
            InitializeComponent();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openDlg = new OpenFileDialog();
                openDlg.Title = "انتخاب فایل دیسکت بیمه";
                openDlg.Filter = "dBase File|*.dbf";
                if (openDlg.ShowDialog() != DialogResult.OK) return;

                this.Cursor = Cursors.WaitCursor;
                DataTable dtDisk = new DataTable();
                // Jet's dBase driver treats the folder as the database and each .dbf file as a
                // table, so Data Source is the directory and the query uses the bare file name.
                string connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.IO.Path.GetDirectoryName(openDlg.FileName) + @";Extended Properties=dBase IV";
                using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connectionString))
                using (System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter("select * from " + System.IO.Path.GetFileNameWithoutExtension(openDlg.FileName), conn))
                {
                    // Fill opens and closes the connection itself, so no explicit Open is needed.
                    da.Fill(dtDisk);
                }
                dg.DataSource = dtDisk;
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The wait cursor is reset here too, because an exception skips the reset after
                // binding.
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmView_Disk_Bime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
