/*
 * Creates header-only sample workbooks through Excel interop, and imports the rows of a chosen
 * workbook as goods, purchase prices, sale prices, tax identifiers or account parties. Each import
 * button checks its form choices first. It then passes Import_Rows a delegate that saves one row.
 * Import_Rows reads every non-empty row through Read_Excel_Rows before saving anything, runs the
 * delegate on each row, and turns any exception into a failed row. The shared Kala_class,
 * Zarayeb_class and Tarafhesab_class objects carry each row, so every field must be set before the
 * Insert or Update call that uses them. The counters, the failure text in sb and the Excel objects
 * are form fields, and each call replaces them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using _Excel = Microsoft.Office.Interop.Excel;

namespace EvlaLix.Etelaate_Paye
{
    /// <summary>
    /// The sample-file and import buttons of each tab. A sample file holds the header row of its tab;
    /// an import reads the chosen file from its second row on, one goods item (or account party) a
    /// row, and counts the rows it saved and the rows it could not save, with the reason of each.
    /// Sheet layouts (column by column):
    ///   goods: name, code (empty: next free code), barcode, purchase price, sale price, tax identifier, identifier description
    ///   purchase price / sale price: goods code, price
    ///   tax identifier: goods code, tax identifier, identifier description
    ///   account parties: name, type (حقیقی/حقوقی), national code, economic code, mobile, address
    /// </summary>
    public partial class frmImport_Update_Kala : Form
    {
        /// <summary>
        /// Asks for a target path, then adds a workbook to the shared xlApp, names its active
        /// sheet, and writes Headers across row 1. For example, the purchase-price sample puts its
        /// two headers in A1 and B1. Any Excel or file error is caught and shown as a message, so
        /// nothing is thrown to the button handler.
        /// </summary>
        private void Save_Sample_Excel(string File_Name, string Sheet_Name, params string[] Headers)
        {
            try
            {
                SaveFileDialog saveDlg = new SaveFileDialog();
                saveDlg.FileName = File_Name + ".xlsx";
                saveDlg.Title = "انتخاب مسیر ذخیره فایل اکسل";
                saveDlg.Filter = "Excel File|*.xlsx";
                // Cancelling the dialog returns before any workbook is created.
                if (saveDlg.ShowDialog() != DialogResult.OK) return;

                xlWorkBook = xlApp.Workbooks.Add(Type.Missing);
                xlWorkSheet = xlWorkBook.ActiveSheet;
                xlWorkSheet.Name = Sheet_Name;
                // Excel cells are 1-based, so Headers[0] lands in column 1.
                for (int c = 0; c < Headers.Length; c++)
                    xlWorkSheet.Cells[1, c + 1] = Headers[c];
                // Only the path and the exclusive access mode are given; every other SaveAs
                // argument is Type.Missing, which leaves it to Excel's default.
                xlWorkBook.SaveAs(saveDlg.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, _Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                MsgBox.ShowMessage(0, "فایل با موفقیت ذخیره گردید", "ذخیره فایل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnSample_Ecell_Kala_Click(object sender, EventArgs e)
        {
            // The order of these headers must match the Cell indexes read in btnImport_Data_Click.
            // If the two disagree, the values are saved into the wrong fields.
            Save_Sample_Excel("نمونه فایل کالا", "Kala", "نام کالا", "کد کالا", "بارکد", "قیمت خرید", "قیمت فروش", "شناسه کالا", "شرح شناسه");
        }

        private void btnSample_Ecell_FiKharid_Click(object sender, EventArgs e)
        {
            Save_Sample_Excel("نمونه فایل قیمت خرید", "Kharid", "کد کالا", "قیمت خرید");
        }

        private void btnSample_Ecell_FiForosh_Click(object sender, EventArgs e)
        {
            Save_Sample_Excel("نمونه فایل قیمت فروش", "Forosh", "کد کالا", "قیمت فروش");
        }

        private void btnSample_Ecell_Shenase_Click(object sender, EventArgs e)
        {
            Save_Sample_Excel("نمونه فایل شناسه مالیاتی", "Shenase", "کد کالا", "شناسه مالیاتی", "شرح شناسه");
        }

        private void btnSample_Ecell_TarafHesab_Click(object sender, EventArgs e)
        {
            // The type column is matched later with Contains, so free text in that cell still
            // imports.
            Save_Sample_Excel("نمونه فایل طرفحساب", "TarafHesab", "نام طرفحساب", "نوع (حقیقی/حقوقی)", "کد ملی", "کد اقتصادی", "تلفن همراه", "آدرس");
        }

        /// <summary>
        /// Reads the first sheet of the file: every row after the header, each as its cells' text
        /// (an empty cell gives "").
        /// </summary>
        private List<string[]> Read_Excel_Rows(string File_Name)
        {
            List<string[]> rows = new List<string[]>();
            xlWorkBook = xlApp.Workbooks.Open(File_Name);
            xlWorkSheet = xlWorkBook.ActiveSheet;
            // The indexes below are relative to UsedRange, so these layouts expect the used range
            // to begin at the sheet's first cell.
            range = xlWorkSheet.UsedRange;
            // Every row array gets the used range's column count, even where a row's trailing
            // cells are blank.
            int Column_Count = range.Columns.Count;
            // Starting at 2 skips the header row. rowCounter is a form field, not a local
            // variable.
            for (rowCounter = 2; rowCounter <= range.Rows.Count; rowCounter++)
            {
                string[] cells = new string[Column_Count];
                bool empty = true;
                for (int c = 1; c <= Column_Count; c++)
                {
                    // Value2 returns the raw value without number formatting. A code typed as the
                    // number 1001 comes back as a double and converts to "1001".
                    object value = ((_Excel.Range)range[rowCounter, c]).Value2;
                    cells[c - 1] = value == null ? "" : Convert.ToString(value).Trim();
                    if (cells[c - 1] != "") empty = false;
                }
                // A row whose cells are all blank is dropped, so it counts as neither saved nor
                // failed.
                if (!empty) rows.Add(cells);
            }
            // The COM references of Excel's own objects are let go at once (releaseObject).
            foreach (object obj in new object[] { range, xlWorkSheet, xlWorkBook })
                if (System.Runtime.InteropServices.Marshal.IsComObject(obj)) releaseObject(obj);
            return rows;
        }

        private static string Cell(string[] row, int column)
        {
            // A column past the end of the row reads as "" instead of throwing. A two-column price
            // sheet asked for column 5 simply gives empty text.
            return column < row.Length ? row[column] : "";
        }

        /// <summary>
        /// Runs Save_Row on each row of the file, keeps the counters, the progress bar and the count
        /// labels of the tab up to date, and shows the rows that were not saved.
        /// </summary>
        private void Import_Rows(string File_Name, ProgressBar Bar, Label lblAll, Label lblSuccess, Label lblFail, Action<string[]> Save_Row)
        {
            // Errors from reading the file end the whole import with a single message. Errors
            // inside one row are caught separately in the loop below.
            try
            {
                if (File_Name.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".فایل اکسل را انتخاب نمایید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The cursor is reset on both the success path and the error path.
                this.Cursor = Cursors.WaitCursor;
                List<string[]> rows = Read_Excel_Rows(File_Name);
                // The counters and sb are shared by all tabs, so each import resets them before
                // its first row.
                Count_Success = 0;
                Count_Fail = 0;
                sb = new StringBuilder();
                lblAll.Text = rows.Count.ToString();
                Bar.Minimum = 0;
                // Math.Max keeps Maximum at least 1. A file with no data rows gets Maximum 1 and
                // Value 0.
                Bar.Maximum = Math.Max(rows.Count, 1);
                Bar.Value = 0;
                for (int i = 0; i < rows.Count; i++)
                {
                    // This is set before the save, so a failure line names the row's first cell,
                    // such as the goods name or code.
                    Row_Cell_Content = Cell(rows[i], 0);
                    try
                    {
                        // Every exception from the delegate fails only this row: duplicates,
                        // unknown codes, text that will not parse, and database errors alike. The
                        // loop then goes on to the next row.
                        Save_Row(rows[i]);
                        Count_Success++;
                    }
                    catch (Exception ex)
                    {
                        Count_Fail++;
                        // i + 2 counts the header row and Excel's 1-based rows, so list index 0 is
                        // reported as row 2. Blank rows that Read_Excel_Rows dropped are not
                        // counted in i.
                        sb.AppendLine("ردیف " + (i + 2) + " (" + Row_Cell_Content + "): " + ex.Message);
                    }
                    // After the last row, Value equals rows.Count, which is Maximum whenever there
                    // was at least one row.
                    Bar.Value = i + 1;
                    lblSuccess.Text = Count_Success.ToString();
                    lblFail.Text = Count_Fail.ToString();
                    // DoEvents lets the bar and the count labels repaint while the loop still
                    // holds the UI thread.
                    Application.DoEvents();
                }
                this.Cursor = Cursors.Default;
                // One log entry sums up the whole import, written after all rows are done.
                log_class._Log_Description = "ورود اطلاعات از فایل اکسل: " + Count_Success + " ردیف ثبت و " + Count_Fail + " ردیف ثبت نشد";
                log_class._Form_Name = "فرم وارد کردن و بروزرسانی کالاها از اکسل";
                log_class.insert();
                string MSG = "تعداد ردیف های ثبت شده : " + Count_Success + Environment.NewLine + "تعداد ردیف های ثبت نشده : " + Count_Fail;
                // The per-row reasons are added only when at least one row failed.
                if (Count_Fail > 0) MSG += Environment.NewLine + sb.ToString();
                MsgBox.ShowMessage(0, MSG, "ورود اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>The id of the goods item with this code; an unknown code fails the row.</summary>
        private long Find_ID_tbl_Kala(string Code_Kala)
        {
            // long.Parse makes a code that is not a number fail the row with a FormatException. If
            // several items share the code, the first returned row's id is used.
            dtSearch = Kala_class.select("select ID_tbl_Kala from tbl_Kala where Code_Kala=" + long.Parse(Code_Kala));
            if (dtSearch.Rows.Count <= 0) throw new Exception("کالایی با این کد تعریف نشده است");
            return long.Parse(dtSearch.Rows[0]["ID_tbl_Kala"].ToString());
        }

        private void btnImport_Data_Click(object sender, EventArgs e)
        {
            // The goods group must hold a real id (neither empty nor "0"), and a unit must be
            // chosen, before the file is opened.
            if (TSelected_ID_tbl_G_Tee_Selected.Text.Trim() == "" || TSelected_ID_tbl_G_Tee_Selected.Text.Trim() == "0" || cmbVahedKala.SelectedValue == null)
            {
                MsgBox.ShowMessage(0, ".گروه کالا و واحد کالا را انتخاب نمایید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            // The ticked warehouses, joined as fmKala stores them, e.g. "1-3"; the default one is
            // the row ticked in the default column.
            string ST_Anbar_Mortabet = "";
            // The id stays 1 when no row is ticked as default. If several rows are ticked, the
            // last one in grid order wins.
            int ID_tbl_A_P = 1;
            foreach (DataGridViewRow dr in DGAnbar_Mortabet.Rows)
            {
                if (dr.Cells["clmSelect_Anbar"].Value != null && (bool)dr.Cells["clmSelect_Anbar"].Value == true)
                    ST_Anbar_Mortabet = ST_Anbar_Mortabet + dr.Cells["ID_tbl_Anbar1"].Value.ToString() + "-";
                if (dr.Cells["Selected_Anbar_Pishfarz"].Value != null && dr.Cells["Selected_Anbar_Pishfarz"].Value != DBNull.Value && Convert.ToBoolean(dr.Cells["Selected_Anbar_Pishfarz"].Value))
                    ID_tbl_A_P = int.Parse(dr.Cells["ID_tbl_Anbar1"].Value.ToString());
            }
            // The trailing "-" is removed, so "1-3-" becomes "1-3". The value stays "" when no
            // warehouse is ticked.
            if (ST_Anbar_Mortabet != "") ST_Anbar_Mortabet = ST_Anbar_Mortabet.Remove(ST_Anbar_Mortabet.Length - 1, 1);
            // These values are parsed once, before the loop, so every imported row gets the same
            // group, unit, warehouses and user.
            int ID_tbl_G_Tee = int.Parse(TSelected_ID_tbl_G_Tee_Selected.Text.Trim());
            int ID_tblVahede_Kala = int.Parse(cmbVahedKala.SelectedValue.ToString());
            int ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            Import_Rows(txtFileName.Text, PBar, lblCount_All_Kala, lblCount_Success_Kala, lblCount_Fail_Kala, row =>
            {
                string Name_Kala = Cell(row, 0);
                // The name is required and must not already exist. A name repeated within the
                // sheet fails on its second row, because the first one is already inserted.
                if (Name_Kala == "") throw new Exception("نام کالا خالی است");
                // Doubling each quote keeps a name that contains ' intact inside the N'...'
                // literal.
                dtSearch = Kala_class.select("select ID_tbl_Kala from tbl_Kala where Name_Kala=N'" + Name_Kala.Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0) throw new Exception("نام کالا تکراری است");

                long Code_Kala;
                if (Cell(row, 1) != "")
                {
                    // A code that is given must be numeric and unused. Text such as "A12" fails
                    // the row at long.Parse.
                    Code_Kala = long.Parse(Cell(row, 1));
                    dtSearch = Kala_class.select("select ID_tbl_Kala from tbl_Kala where Code_Kala=" + Code_Kala);
                    if (dtSearch.Rows.Count > 0) throw new Exception("کد کالا تکراری است");
                }
                else
                {
                    dtSearch = Kala_class.select("select max(Code_Kala) as Last_Code_Kala from tbl_Kala");
                    // A blank code takes the highest code plus one, or 100 when the table is
                    // empty. With a highest code of 250, two blank-code rows in a row get 251 and
                    // then 252, since each is inserted before the next lookup.
                    Code_Kala = dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Code_Kala"].ToString() != "" ? long.Parse(dtSearch.Rows[0]["Last_Code_Kala"].ToString()) + 1 : 100;
                }

                Kala_class._ID_tbl_G_Tee = ID_tbl_G_Tee;
                Kala_class._Name_Kala = Name_Kala;
                Kala_class._Code_Kala = Code_Kala;
                Kala_class._BarCode_Kala = Cell(row, 2);
                Kala_class._BarCode_Kala2 = "";
                Kala_class._BarCode_Kala3 = "";
                Kala_class._BarCode_Kala4 = "";
                // Commas are stripped, so "1,250,000" parses as 1250000. An empty cell saves 0.
                Kala_class._Price_Kharid_Kala = Cell(row, 3) == "" ? 0 : double.Parse(Cell(row, 3).Replace(",", ""));
                Kala_class._Price_Forosh_Kala = Cell(row, 4) == "" ? 0 : double.Parse(Cell(row, 4).Replace(",", ""));
                Kala_class._Shenase_Kala = Cell(row, 5);
                Kala_class._Desc_Shenase_Kala = Cell(row, 6);
                // The fields from here on are not in the sheet, so every imported item gets these
                // fixed values. Its opening quantity and opening value are zero.
                Kala_class._Darayi_Kala = 11;
                Kala_class._T_Hadg_Kala = 0;
                Kala_class._T_Hadks_Kala = 0;
                Kala_class._Tp_G_F_Kala = "میانگین موزون";
                Kala_class._Tp_G_E_Kala = "M_Mozn";
                Kala_class._D_S_Kala = "";
                Kala_class._D_E_Kala = "";
                Kala_class._Model_Kala = "";
                Kala_class._Makan_Kala = "";
                Kala_class._Sazande_Kala = "";
                Kala_class._Fanni_Kala = "";
                Kala_class._Descript_Kala = "";
                Kala_class._Vz_Kala = "";
                Kala_class._M_Grar_Kala = "";
                Kala_class._ID_tbl_A_P = ID_tbl_A_P;
                Kala_class._ID_tbl_AnbarHa = ST_Anbar_Mortabet;
                Kala_class._St_Kala = true;
                Kala_class._Avl_Tedad_Kala = 0;
                Kala_class._Avl_Fii_Kala = 0;
                Kala_class._Avl_ID_tbl_Anbar = 0;
                Kala_class._ID_tbl_Users = ID_tbl_Users;
                // The item is inserted first because its unit row needs the new id, which is then
                // found by the code just saved.
                Kala_class.Insert();

                // The item's main unit, as fmKala saves it: factor 1, fixed.
                Zarayeb_class._ID_tbl_Kala = Find_ID_tbl_Kala(Code_Kala.ToString());
                Zarayeb_class._ID_tblVahede_Asli = ID_tblVahede_Kala;
                Zarayeb_class._ID_tblVahede_Farei = 0;
                Zarayeb_class._Is_Fixed = true;
                Zarayeb_class._Zarib = 1;
                Zarayeb_class._Dc_Zarib = "";
                Zarayeb_class.Insert();
            });
        }

        private void btnImport_Data_Kharid_Click(object sender, EventArgs e)
        {
            Import_Rows(txtFileName_Kharid.Text, PBar_Kharid, lblCount_All_Kharid, lblCount_Success_Kharid, lblCount_Fail_Kharid, row =>
            {
                // The code must belong to an existing item. An empty or non-numeric price cell
                // fails the row at double.Parse.
                Kala_class._ID_tbl_Kala = Find_ID_tbl_Kala(Cell(row, 0));
                Kala_class._Price_Kharid_Kala = double.Parse(Cell(row, 1).Replace(",", ""));
                // The secondary-unit price is always set to 0 here.
                Kala_class._Price_Kharid_Kala_Farei = 0;
                Kala_class.Update_Last_Price_kharid_Kala();
            });
        }

        private void btnImport_Data_Forosh_Click(object sender, EventArgs e)
        {
            Import_Rows(txtFileName_Forosh.Text, PBar_Forosh, lblCount_All_Forosh, lblCount_Success_Forosh, lblCount_Fail_Forosh, row =>
            {
                // Works like the purchase-price import, with the same parse rules.
                Kala_class._ID_tbl_Kala = Find_ID_tbl_Kala(Cell(row, 0));
                Kala_class._Price_Forosh_Kala = double.Parse(Cell(row, 1).Replace(",", ""));
                Kala_class._Price_Forosh_Kala_Farei = 0;
                Kala_class.Update_Last_Price_Forosh_Kala();
            });
        }

        private void btnImport_Data_Moadeyan_Click(object sender, EventArgs e)
        {
            Import_Rows(txtFileName_Moadeyan.Text, PBar_Moadeyan, lblCount_All_Moadeyan, lblCount_Success_Moadeyan, lblCount_Fail_Moadeyan, row =>
            {
                // This is checked before the code lookup, so a row with an empty identifier fails
                // for that reason even when its code is unknown. The description may be empty.
                if (Cell(row, 1) == "") throw new Exception("شناسه مالیاتی خالی است");
                Kala_class._ID_tbl_Kala = Find_ID_tbl_Kala(Cell(row, 0));
                Kala_class._Shenase_Kala = Cell(row, 1);
                Kala_class._Desc_Shenase_Kala = Cell(row, 2);
                Kala_class.Update_Shenase_Kala();
            });
        }

        private void btnImport_Data_TarafHesab_Click(object sender, EventArgs e)
        {
            // A contact group is required before the file is read.
            if (cmbGroup_TarafHesab.SelectedValue == null)
            {
                MsgBox.ShowMessage(0, ".گروه مخاطبین را انتخاب نمایید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            // Parsed once, so all rows share this group, as they share the role checkboxes below.
            int ID_tbl_Group_TF = int.Parse(cmbGroup_TarafHesab.SelectedValue.ToString());

            Import_Rows(txtFileName_TarafHesab.Text, PBar_TarafHesab, lblCount_All_TarafHesab, lblCount_Success_TarafHesab, lblCount_Fail_TarafHesab, row =>
            {
                string Name_TarafHesab = Cell(row, 0);
                // The name is required and unique, with quotes doubled as in the goods import.
                if (Name_TarafHesab == "") throw new Exception("نام طرفحساب خالی است");
                dtSearch = Tarafhesab_class.select("select Name_TarafHesab from tbl_TarafHesab where Name_TarafHesab=N'" + Name_TarafHesab.Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0) throw new Exception("نام طرفحساب تکراری است");
                // The national code is checked for duplicates only when the cell has a value.
                if (Cell(row, 2) != "")
                {
                    dtSearch = Tarafhesab_class.select("select Name_TarafHesab from tbl_TarafHesab where CodeMelli_TarafHesab=N'" + Cell(row, 2).Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0) throw new Exception("کد ملی تکراری است");
                }

                dtSearch = Tarafhesab_class.select("select max(Code_TarafHesab) as Last_Code_TarafHesab from tbl_TarafHesab");
                // The code is the highest existing code plus one, or 1 for an empty table. Each
                // row is inserted before the next lookup, so consecutive rows get consecutive
                // codes.
                Tarafhesab_class._Code_TarafHesab = dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Code_TarafHesab"].ToString() != "" ? long.Parse(dtSearch.Rows[0]["Last_Code_TarafHesab"].ToString()) + 1 : 1;
                // Any text that contains the second option of the header's pair picks that type.
                // Anything else, including an empty cell, gets the other type.
                Tarafhesab_class._Type_TarafHesab = Cell(row, 1).Contains("حقوقی") ? "حقوقی" : "شخصی حقیقی";
                Tarafhesab_class._ID_tbl_Group_TF = ID_tbl_Group_TF;
                Tarafhesab_class._Name_TarafHesab = Name_TarafHesab;
                Tarafhesab_class._CodeMelli_TarafHesab = Cell(row, 2);
                Tarafhesab_class._CodeEgtesad_TarafHesab = Cell(row, 3);
                Tarafhesab_class._ChelPhone_TarafHesab = Cell(row, 4);
                Tarafhesab_class._Address_Asli = Cell(row, 5);
                Tarafhesab_class._State = true;
                Tarafhesab_class._State_TarafHesab = "فعال";
                // The supplier, buyer and employee roles come from the tab's checkboxes, and each
                // role's opening balance type is fixed.
                Tarafhesab_class._Tamin_Konande_TarafHesab = chkTamin_Konande_TarafHesab.Checked;
                Tarafhesab_class._Aval_Type_TaminKonande = "بی حساب";
                Tarafhesab_class._Kharidar_TarafHesab = chkKharidar_TarafHesab.Checked;
                Tarafhesab_class._Aval_Type_Kharidar = "بی حساب";
                Tarafhesab_class._Karmand_TarafHesab = chkKarmand_TarafHesab.Checked;
                Tarafhesab_class._Aval_Type_Karmand = "بی حساب";
                Tarafhesab_class._Darayi_TaminKonande = 1;
                Tarafhesab_class._Darayi_Kharidar = 1;
                Tarafhesab_class.Insert();
            });
        }
    }
}
