using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.AmaliyatKala_Anbar
{
    /// <summary>
    /// Edits the attachments of the document the calling form has open. The list is
    /// GlobalVars.dtPeyvast_Factors, which the caller fills on load (ExistFile "Yes" for stored
    /// files) and writes to tbl_Files_F when it saves; this form only adds, renames, removes and
    /// opens its rows. An added file is read whole into Byte_Files_F and marked ExistFile "No",
    /// with its path in Path_Files_F.
    /// </summary>
    public partial class frmPeyvast_Factor : Form
    {
        #region Variables
        /// <summary>
        /// The document the attachments belong to (0 before it is saved) and its table, e.g.
        /// "tbl_Rsd" or "tbl_Send_Tld".
        /// </summary>
        long ID_tbl_F = 0;
        string Type_tbl_F = "";
        #endregion

        public frmPeyvast_Factor(long ID_tbl_F1, string Type_tbl_F1)
        {
            ID_tbl_F = ID_tbl_F1;
            Type_tbl_F = Type_tbl_F1;
            InitializeComponent();
        }

        private void frmPeyvast_Factor_Load(object sender, EventArgs e)
        {
            // A caller that has not loaded any attachment yet gets an empty list with the columns
            // its save reads.
            if (GlobalVars.dtPeyvast_Factors == null)
            {
                GlobalVars.dtPeyvast_Factors = new DataTable();
                GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));
            }
            dg.DataSource = GlobalVars.dtPeyvast_Factors;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    if (openFileDialog.ShowDialog() != DialogResult.OK)
                        return;
                    DataRow row = GlobalVars.dtPeyvast_Factors.NewRow();
                    row["Desc_Files_F"] = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                    row["Extention_Files_F"] = Path.GetExtension(openFileDialog.FileName);
                    row["Byte_Files_F"] = File.ReadAllBytes(openFileDialog.FileName);
                    row["ID_tbl_Files_F"] = "0";
                    row["ExistFile"] = "No";
                    row["Path_Files_F"] = openFileDialog.FileName;
                    GlobalVars.dtPeyvast_Factors.Rows.Add(row);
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
                GlobalVars.dtPeyvast_Factors.Rows.RemoveAt(dg.CurrentRow.Index);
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
                DataRow row = GlobalVars.dtPeyvast_Factors.Rows[dg.CurrentRow.Index];
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + row["Extention_Files_F"].ToString());
                File.WriteAllBytes(file, (byte[])row["Byte_Files_F"]);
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

        private void frmPeyvast_Factor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
