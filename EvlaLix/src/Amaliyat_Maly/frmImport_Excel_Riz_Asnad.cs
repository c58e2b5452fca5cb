/*
 * Reads the lines of a voucher from the first sheet Excel has active and shows them in the grid
 * through dtRiz. Save then checks the date and the balance and resolves every line's accounts,
 * then writes a header and its lines. The header gets the next voucher number of the fiscal year
 * and a free ID from that year's sequence. All writes go through the _Taransaction methods and
 * DataAccessLayer.objTrans, which is committed at the end or rolled back on the first exception.
 * dtRiz and dtLines are matched by row index.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;

namespace EvlaLix.Amaliyat_Maly
{
    /// <summary>
    /// Makes one temporary ("موقت") voucher from the lines of an Excel sheet. Row 1 holds the
    /// headers; from row 2 each row is one line: Moein code, detail code (may be empty),
    /// description, debit and credit. Every Moein code must be a subsidiary account, a detail code
    /// a detail account under it (tbl_Sarfasl) or a counterparty code, and the voucher must
    /// balance. The voucher is numbered and written in one transaction, as frmCopy_To_Sanad does.
    /// </summary>
    public partial class frmImport_Excel_Riz_Asnad : Form
    {
        #region Variables
        tbl_S1_Class s1_class = new tbl_S1_Class();
        tbl_S2_Class s2_class = new tbl_S2_Class();
        ShamsiDate Shamsi_Date = new ShamsiDate();
        /// <summary>
        /// The imported lines, bound to the grid, so what is shown is exactly what gets saved.
        /// </summary>
        DataTable dtRiz = new DataTable();
        DataTable dtSearch = new DataTable();
        #endregion

        public frmImport_Excel_Riz_Asnad()
        {
            InitializeComponent();
        }

        private void frmImport_Excel_Riz_Asnad_Load(object sender, EventArgs e)
        {
            // Debit and credit are typed double, so Save can cast them directly; Number_Of never
            // yields DBNull.
            dtRiz.Columns.Add("Code_HsMt_S2", typeof(string));
            dtRiz.Columns.Add("Code_Hst_S2", typeof(string));
            dtRiz.Columns.Add("Desc_S2", typeof(string));
            dtRiz.Columns.Add("Bedehkar_S2", typeof(double));
            dtRiz.Columns.Add("Bestankar_S2", typeof(double));
            dg.DataSource = dtRiz;
            // Today's date in the Shamsi calendar, with "-" changed to "/".
            txtDate.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now).Replace("-", "/");
            // Save stays disabled until a file has given at least one line.
            btnSave.Enabled = false;
        }

        private static double Number_Of(object value)
        {
            double number;
            // Strips thousands separators before parsing, so "1,250,000" gives 1250000. Empty
            // cells, null and text all give 0.
            return double.TryParse(Convert.ToString(value).Replace(",", "").Trim(), out number) ? number : 0;
        }

        private void btnSelect_Excel_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openDlg = new OpenFileDialog();
                openDlg.Filter = "Excel File|*.xlsx;*.xls";
                if (openDlg.ShowDialog() != DialogResult.OK)
                    return;
                Cursor = Cursors.WaitCursor;
                Microsoft.Office.Interop.Excel._Application app = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel._Workbook workbook = app.Workbooks.Open(openDlg.FileName);
                Microsoft.Office.Interop.Excel._Worksheet worksheet = workbook.ActiveSheet;
                // Row 1 is the header, so rows 2 up to the used-range row count are read.
                int Count_Rows = worksheet.UsedRange.Rows.Count;
                // A second file replaces the lines of the first rather than adding to them.
                dtRiz.Rows.Clear();
                for (int i = 2; i <= Count_Rows; i++)
                {
                    // Convert.ToString turns an empty cell's null into "", so rows without a moein
                    // code are skipped. The row numbers in later error messages count grid rows,
                    // not sheet rows.
                    string Code_Moein = Convert.ToString(((Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 1]).Value2).Trim();
                    if (Code_Moein == "")
                        continue;
                    dtRiz.Rows.Add(Code_Moein,
                                   Convert.ToString(((Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 2]).Value2).Trim(),
                                   Convert.ToString(((Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 3]).Value2).Trim(),
                                   Number_Of(((Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 4]).Value2),
                                   Number_Of(((Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 5]).Value2));
                }
                app.Quit();
                // Enables Save only when some line was read; after a successful save it is
                // disabled again, so the same lines can't be saved twice.
                btnSave.Enabled = dtRiz.Rows.Count > 0;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void Show_Error(string message)
        {
            FarsiMessageBox.MsgBox.ShowMessage(0, message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The date is checked for form first, then for being inside the system's fiscal
                // year.
                if (!Shamsi_Date.Check_Date(txtDate.Text.Trim()))
                {
                    Show_Error("!تاریخ سند نامعتبر می باشد");
                    txtDate.Focus();
                    return;
                }
                if (!Shamsi_Date.Check_Date_With_SalMaly(txtDate.Text.Trim()))
                {
                    Show_Error("!تاریخ سند در محدوده تاریخ سال مالی سیستم نمی باشد");
                    txtDate.Focus();
                    return;
                }
                double Sum_Bed = 0, Sum_Bes = 0;
                foreach (DataRow row in dtRiz.Rows)
                {
                    Sum_Bed += (double)row["Bedehkar_S2"];
                    Sum_Bes += (double)row["Bestankar_S2"];
                }
                // A total debit of zero, or an empty grid, is rejected even though it balances.
                // Rounding to 4 decimals keeps tiny binary errors, such as 0.1 + 0.2, from failing
                // equal totals.
                if (Sum_Bed <= 0 || Math.Round(Sum_Bed, 4) != Math.Round(Sum_Bes, 4))
                {
                    Show_Error(".جمع بدهکار و بستانکار سند برابر نمی باشد");
                    return;
                }

                // Each line's accounts are looked up before anything is written.
                DataTable dtLines = new DataTable();
                dtLines.Columns.Add("Name_HsMt_S2", typeof(string));
                dtLines.Columns.Add("Name_Hst_S2", typeof(string));
                dtLines.Columns.Add("Name_tbl_Self_Hesab_S2", typeof(string));
                dtLines.Columns.Add("ID_tbl_Self_Hesab_S2", typeof(long));
                for (int i = 0; i < dtRiz.Rows.Count; i++)
                {
                    // Doubling quotes keeps each code inside the N'...' literal.
                    string Code_Moein = dtRiz.Rows[i]["Code_HsMt_S2"].ToString().Replace("'", "''");
                    string Code_Tafsil = dtRiz.Rows[i]["Code_Hst_S2"].ToString().Replace("'", "''");
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Level_Sarfasl=3 and Code_Hesab_Sarfasl=N'" + Code_Moein + "'");
                    // A code shorter than 4 characters is refused here because the insert takes
                    // Substring(0, 4) from it for the kol code.
                    if (dtSearch.Rows.Count <= 0 || Code_Moein.Length < 4)
                    {
                        Show_Error(" حساب معین ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ");
                        return;
                    }
                    long ID_Moein = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    string Name_Moein = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // A line with no detail code is posted to the moein itself, with the moein's
                    // own ID as the owner.
                    if (Code_Tafsil == "")
                    {
                        dtLines.Rows.Add(Name_Moein, "", "tbl_Sarfasl", ID_Moein);
                        continue;
                    }
                    // A chart detail account must be at level 4 with this moein's ID as its
                    // parent; the same code under another moein doesn't match.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl as ID,Name_Hesab_Sarfasl as Name from tbl_Sarfasl where Code_Level_Sarfasl=4 and Code_Parent_Sarfasl=" + ID_Moein.ToString() + " and Code_Hesab_Sarfasl=N'" + Code_Tafsil + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dtLines.Rows.Add(Name_Moein, dtSearch.Rows[0]["Name"].ToString(), "tbl_Sarfasl", long.Parse(dtSearch.Rows[0]["ID"].ToString()));
                        continue;
                    }
                    // Otherwise the code is compared as text with a counterparty code; a match
                    // gives tbl_TarafHesab as the owner table.
                    dtSearch = s1_class.select("select ID_tbl_TarafHesab as ID,Name_TarafHesab as Name from tbl_TarafHesab where CONVERT(nvarchar(50),Code_TarafHesab)=N'" + Code_Tafsil + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dtLines.Rows.Add(Name_Moein, dtSearch.Rows[0]["Name"].ToString(), "tbl_TarafHesab", long.Parse(dtSearch.Rows[0]["ID"].ToString()));
                        continue;
                    }
                    // The first line that can't be resolved stops the save before anything is
                    // written.
                    Show_Error(" حساب تفصیل ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ");
                    return;
                }

                Cursor = Cursors.WaitCursor;
                // The voucher number is the fiscal year's highest Number_S1 plus one, and 2 when
                // the year has none yet.
                long N_ID_S1 = 2;
                dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                    N_ID_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                long ID_S1 = 0;
                // Takes values from the fiscal year's own sequence until one is not already used
                // as an ID_tbl_S1 in that year.
                while (ID_S1 == 0)
                {
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        Cursor = Cursors.Default;
                        Show_Error(".خطا در تولید شماره عطف سند");
                        return;
                    }
                    ID_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                    dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                        ID_S1 = 0;
                }

                s1_class._ID_tbl_S1 = ID_S1;
                s1_class._Number_S1 = N_ID_S1;
                s1_class._Date_S1 = txtDate.Text.Trim();
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                // An empty description is replaced by one that holds the voucher number.
                s1_class._Desc_S1 = txtDesc.Text.Trim() != "" ? txtDesc.Text.Trim() : " ثبت سند به شماره " + N_ID_S1.ToString();
                s1_class._Type_ES1 = "Omomy";
                s1_class._Type_S1 = "فرم سند";
                s1_class._Vazyat_S1 = "موقت";
                // The voucher total is the debit sum, which equals the credit sum at this point.
                s1_class._J_S1 = Sum_Bed;
                s1_class._Date_C_S1 = txtDate.Text.Trim();
                s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The user is taken from the first row of the permission table.
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // A failed insert throws, so the catch rolls back instead of committing.
                if (!s1_class.Insert_Taransaction()) throw new Exception(".ثبت سند انجام نشد");
                for (int i = 0; i < dtRiz.Rows.Count; i++)
                {
                    string Code_Moein = dtRiz.Rows[i]["Code_HsMt_S2"].ToString();
                    s2_class._Code_HsMt_S2 = Code_Moein;
                    s2_class._Name_HsMt_S2 = dtLines.Rows[i]["Name_HsMt_S2"].ToString();
                    // The kol and group codes are prefixes of the moein code; for example "110102"
                    // gives kol "1101" and group "11".
                    s2_class._Code_HsKt_S2 = Code_Moein.Substring(0, 4);
                    s2_class._Code_HsGt_S2 = Code_Moein.Substring(0, 2);
                    s2_class._Code_Hst_S2 = dtRiz.Rows[i]["Code_Hst_S2"].ToString();
                    s2_class._Name_Hst_S2 = dtLines.Rows[i]["Name_Hst_S2"].ToString();
                    s2_class._Name_tbl_Self_Hesab_S2 = dtLines.Rows[i]["Name_tbl_Self_Hesab_S2"].ToString();
                    // The owner table and ID resolved earlier tie the line to the chart or the
                    // counterparty.
                    s2_class._ID_tbl_Self_Hesab_S2 = (long)dtLines.Rows[i]["ID_tbl_Self_Hesab_S2"];
                    s2_class._Desc_S2 = dtRiz.Rows[i]["Desc_S2"].ToString();
                    s2_class._Bedehkar_S2 = (double)dtRiz.Rows[i]["Bedehkar_S2"];
                    s2_class._Bestankar_S2 = (double)dtRiz.Rows[i]["Bestankar_S2"];
                    s2_class._ID_tbl_S1 = ID_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم سند";
                    s2_class._Created_By_Tb_N_S2 = "tbl_S1";
                    s2_class._Created_By_Tb_I_S2 = ID_S1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception(".ثبت ردیف سند انجام نشد");
                }
                // Commits the header and all lines together, then clears the shared transaction
                // for the next user of DataAccessLayer.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, " سند جدید به شماره عطف " + ID_S1.ToString() + " با موفقیت ایجاد شد ", "پیغام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                btnSave.Enabled = false;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // Rolls back whatever was written so far, so a failed line insert leaves no header
                // behind either.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                Show_Error(ex.Message);
            }
            finally
            {
                // Runs on every path, including the early returns during validation, so the
                // connection is always closed.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmImport_Excel_Riz_Asnad_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form, the same as the back button.
            if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
