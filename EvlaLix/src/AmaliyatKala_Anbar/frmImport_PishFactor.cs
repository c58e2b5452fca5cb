/*
 * Uses Excel interop to open the chosen workbook and read the active sheet's used range, cell by
 * cell, into a DataTable of strings that the read-only grid then shows. Type_Factor only decides
 * the window title. Any failure resets the cursor and shows the exception message. Escape closes
 * the form because KeyPreview sends keys to the form first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
    /// <summary>
    /// Reads a proforma invoice from an Excel file for the purchase side ("Kharid") or the sales
    /// side ("Forosh"), as the caller says: row 1 holds the headers, each later row one line.
    /// </summary>
    public partial class frmImport_PishFactor : Form
    {
        /// <summary>
        /// Only compared with "Kharid"; any other value, including null, gets the sales title.
        /// </summary>
        string Type_Factor;
        public frmImport_PishFactor(string Type_Factor1)
        {
            Type_Factor = Type_Factor1;
            InitializeComponent();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openDlg = new OpenFileDialog();
                openDlg.Title = "انتخاب فایل اکسل پیش فاکتور";
                openDlg.Filter = "Excel File|*.xls;*.xlsx";
                // Cancelling leaves before the cursor changes and before Excel is started.
                if (openDlg.ShowDialog() != DialogResult.OK) return;

                this.Cursor = Cursors.WaitCursor;
                Microsoft.Office.Interop.Excel._Application app = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel._Workbook workbook = app.Workbooks.Open(openDlg.FileName);
                Microsoft.Office.Interop.Excel._Worksheet worksheet = workbook.ActiveSheet;
                app.Visible = false;
                // The loops cover the used range's row and column counts; for example, 5 used rows
                // and 3 columns give 3 columns and 4 data rows.
                int Count_Rows = worksheet.UsedRange.Rows.Count;
                int Count_Columns = worksheet.UsedRange.Columns.Count;

                DataTable dtFactor = new DataTable();
                for (int j = 1; j <= Count_Columns; j++)
                    dtFactor.Columns.Add(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)worksheet.Cells[1, j]).Value2).Trim());
                for (int i = 2; i <= Count_Rows; i++)
                {
                    DataRow row = dtFactor.NewRow();
                    for (int j = 1; j <= Count_Columns; j++)
                        row[j - 1] = Convert.ToString(((Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, j]).Value2);
                    dtFactor.Rows.Add(row);
                }
                // Excel is quit only after all rows are read; the grid is bound afterwards.
                app.Quit();
                dg.DataSource = dtFactor;
                this.Text = (Type_Factor == "Kharid" ? "وارد کردن پیش فاکتور خرید از فایل اکسل" : "وارد کردن پیش فاکتور فروش از فایل اکسل");
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmImport_PishFactor_KeyDown(object sender, KeyEventArgs e)
        {
            // Any other key does nothing here.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
