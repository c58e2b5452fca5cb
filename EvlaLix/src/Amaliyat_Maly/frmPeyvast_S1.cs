using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Amaliyat_Maly
{
    /// <summary>
    /// Edits the attachments of the document the calling form has open. The list is
    /// GlobalVars.dtPeyvast, which the caller fills on load (ExistFile "Yes" for stored
    /// files) and writes to tbl_Files_S1 when it saves; this form only adds, renames, removes and
    /// opens its rows. An added file is read whole into Byte_Files_S1 and marked ExistFile "No",
    /// with its path in Path_Files_S1.
    /// </summary>
    public partial class frmPeyvast_S1 : Form
    {
        #region Variables
        /// <summary>
        /// The document the attachments belong to (0 before it is saved) and either its table
        /// (e.g. "tbl_DA", "tbl_PA") or, from the voucher form, the voucher's status. The
        /// attachments of a permanent ("دائم") voucher are shown but not changed.
        /// </summary>
        long ID_tbl = 0;
        string Typ_Tbl = "";
        #endregion

        public frmPeyvast_S1(long ID_tbl1, string Typ_Tbl1)
        {
            ID_tbl = ID_tbl1;
            Typ_Tbl = Typ_Tbl1;
            InitializeComponent();
        }

        private void frmPeyvast_S1_Load(object sender, EventArgs e)
        {
            // A caller that has not loaded any attachment yet gets an empty list with the columns
            // its save reads.
            if (GlobalVars.dtPeyvast == null)
            {
                GlobalVars.dtPeyvast = new DataTable();
                GlobalVars.dtPeyvast.Columns.Add("Desc_Files_S1", typeof(string));
                GlobalVars.dtPeyvast.Columns.Add("Extention_Files_S1", typeof(string));
                GlobalVars.dtPeyvast.Columns.Add("Byte_Files_S1", typeof(byte[]));
                GlobalVars.dtPeyvast.Columns.Add("ID_tbl_Files_S1", typeof(string));
                GlobalVars.dtPeyvast.Columns.Add("ExistFile", typeof(string));
                GlobalVars.dtPeyvast.Columns.Add("Path_Files_S1", typeof(string));
            }
            dg.DataSource = GlobalVars.dtPeyvast;
            if (Typ_Tbl == "دائم")
            {
                btnAdd.Enabled = false;
                btnDel.Enabled = false;
                dg.ReadOnly = true;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    if (openFileDialog.ShowDialog() != DialogResult.OK)
                        return;
                    DataRow row = GlobalVars.dtPeyvast.NewRow();
                    row["Desc_Files_S1"] = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                    row["Extention_Files_S1"] = Path.GetExtension(openFileDialog.FileName);
                    row["Byte_Files_S1"] = File.ReadAllBytes(openFileDialog.FileName);
                    row["ID_tbl_Files_S1"] = "0";
                    row["ExistFile"] = "No";
                    row["Path_Files_S1"] = openFileDialog.FileName;
                    GlobalVars.dtPeyvast.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dg.Rows.Count <= 0 || dg.CurrentRow == null)
                return;
            DialogResult dlgRslt = FarsiMessageBox.MsgBox.ShowMessage(0, "فایل پیوست حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            // As on the neighbouring screens, the button captioned "بله" answers DialogResult.No.
            if (dlgRslt == DialogResult.No)
                GlobalVars.dtPeyvast.Rows.RemoveAt(dg.CurrentRow.Index);
        }

        /// <summary>
        /// Writes the file to the temporary folder and opens it with the program the system has
        /// for its type.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg.Rows.Count <= 0 || dg.CurrentRow == null)
                    return;
                DataRow row = GlobalVars.dtPeyvast.Rows[dg.CurrentRow.Index];
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + row["Extention_Files_S1"].ToString());
                File.WriteAllBytes(file, (byte[])row["Byte_Files_S1"]);
                Process.Start(file);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            dg.EndEdit();
            Close();
        }

        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
                btnOpen_Click(null, null);
        }

        private void frmPeyvast_S1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
