/*
 * Shows one account party's details, balances, files and cheques as a read-only view for the
 * fiscal year in Global_ID_tbl_SalMaly. The constructor stores the party id, and every query in
 * Load and the loader methods uses it. Load binds the four cheque grids through their loaders,
 * then fills the personal fields, the balance panels, the file grid and the totals from
 * stored-procedure results. The field dt is a scratch table that each query overwrites in turn.
 * Double-clicking a cheque row opens its receipt or payment form modally and reloads that grid,
 * clicking a file writes it to TempFile and opens it, and closing the form deletes those written
 * files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
using FarsiMessageBox;
using ClassLayer.Amaliyat_Paye;
using EvlaLix.Amaliyat_Maly;
using DevComponents.DotNetBar.Controls;
using ClassLayer;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmDetail_TarafHesab : System.Windows.Forms.Form
    {
        /// <summary>
        /// The id is stored before InitializeComponent, and Load reads it later when the form is
        /// shown. So it must be set here rather than after construction.
        /// </summary>
        public frmDetail_TarafHesab(Int64 ID_tbl_TarafHesab2)
        {
            // This is the party key for every call to Exec_Proc_Func_Sql_class in this form. It is
            // set only here.
            ID_tbl_TarafHesab1 = ID_tbl_TarafHesab2;
            InitializeComponent();
        }

        #region Class Variable
        tbl_TarafHesab_Class Tarafhesab_class = new tbl_TarafHesab_Class();
        /// <summary>
        /// Holds the value from the constructor and is never reassigned.
        /// </summary>
        Int64 ID_tbl_TarafHesab1;
        /// <summary>
        /// A shared scratch table that every loader and every step of Load overwrites with its
        /// newest result. The dt* fields below keep their own references to the tables bound to
        /// grids, so a later overwrite of dt does not change what a grid shows.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dtSearch = new DataTable();
        DataTable dtDaryaft_Chek_PNashode = new DataTable();
        DataTable dtDaryaft_Chek_Pshode = new DataTable();
        DataTable dtDaryaft_Chek_Bargashty = new DataTable();
        DataTable dtPardakht_Chek = new DataTable();
        DataTable dtFiles_TarafHesab = new DataTable();
        /// <summary>
        /// Holds the temp path written by the most recent file click. Each click replaces it.
        /// </summary>
        string Path_To_Show = "";
        /// <summary>
        /// Holds the full paths of files this form wrote to TempFile. Only these are deleted when
        /// the form closes. Paths are stored through Path.GetFullPath so they match
        /// FileInfo.FullName in the closing handler.
        /// </summary>
        List<string> Files_Written_TempFile = new List<string>();
        #endregion

        /// <summary>
        /// Loading steps run in order: grid setup, the cheque grids, the party details, the
        /// balances, the files, then the totals. An exception in any step stops the remaining
        /// steps.
        /// </summary>
        private void frmDetail_TarafHesab_Load(object sender, EventArgs e)
        {
            // If any step throws, for example Rows[0] on an empty result or a (bool) cast on
            // DBNull, the catch shows one message. Controls not yet filled keep their designer
            // defaults such as "0".
            try
            {
                //=============================== Config DataGridView Chek
                DG_TarafHesab_Files.AutoGenerateColumns = false;
                // With AutoGenerateColumns off, only the designer columns appear, filled by
                // matching DataPropertyName. Extra columns returned by a procedure stay hidden.
                dgD_Chek_PNashode.AutoGenerateColumns = false;
                dgD_Chek_Pshode.AutoGenerateColumns = false;
                dgD_Chek_Bargashty.AutoGenerateColumns = false;
                dgP_Chek.AutoGenerateColumns = false;
                //======================= Show in DataGridView Chek
                Daryaft_Chek_PNashode();
                // Each cheque loader has its own try/catch. A failed cheque query shows a message,
                // and Load still goes on to the details and balances.
                Daryaft_Chek_Pshode();
                Daryaft_Chek_Bargashty();
                Pardakht_Chek();
                //=================================================
                #region Show TarafHesab
                dt = Exec_Proc_Func_Sql_class.Detail_TarafHesab("Proc_Detail_TarafHesab", 2, ID_tbl_TarafHesab1, Global_ID_tbl_SalMaly, "frmDetail_TarafHesab");
                // Mode 2 is expected to return the party's row at index 0. An empty result throws
                // here, and nothing after this point is filled.
                cmbType_TarafHesab.Text = dt.Rows[0]["Type_TarafHesab"].ToString();
                txtCode_HesabSarfasl.Text = dt.Rows[0]["Code_TarafHesab"].ToString();
                txtCodeEgtesad_TarafHesab.Text = dt.Rows[0]["CodeEgtesad_TarafHesab"].ToString();
                txtName_TarafHesab.Text = dt.Rows[0]["Name_TarafHesab"].ToString();
                txtChelPhone_TarafHesab.Text = dt.Rows[0]["ChelPhone_TarafHesab"].ToString();
                txtTell_Home_TarafHesab.Text = dt.Rows[0]["Tell_Home_TarafHesab"].ToString();
                // The address is joined as province, city and street with " - " between them.
                // Empty parts still keep their separators, so a missing city gives "A -  - B".
                txtAddress_Home_TarafHesab.Text = dt.Rows[0]["Name_Ostan"].ToString() + " - " + dt.Rows[0]["Name_SharOstan"].ToString() + " - " + dt.Rows[0]["Address_Home_TarafHesab"].ToString();
                txtAddress_Kar_TarafHesab.Text = dt.Rows[0]["Address_MahaleKar_TarafHesab"].ToString();
                // Assigning Text raises the TextChanged handler, which reformats the value with
                // separators, so 2500000 is shown as 2,500,000.
                txtSagf_Chech_Shakhs_TarafHesab.Text = dt.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString();
                txtSagf_Chech_Digaran_TarafHesab.Text = dt.Rows[0]["Sagf_Eteb_Snd_TarafHesab"].ToString();
                // These casts need non-null bit columns. A DBNull value throws
                // InvalidCastException and ends Load.
                chkBzy.Checked = (bool)dt.Rows[0]["Bzy_TarafHesab"];
                chkKharidar.Checked = (bool)dt.Rows[0]["Kharidar_TarafHesab"];
                chkTamin.Checked = (bool)dt.Rows[0]["Tamin_Konande_TarafHesab"];
                chkKarmand.Checked = (bool)dt.Rows[0]["Karmand_TarafHesab"];
                //=============================== Show Mend TarafHesab
                dt = Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd", ID_tbl_TarafHesab1, Global_ID_tbl_SalMaly, "", "frmDetail_TarafHesab");
                // Each balance row's Typee_TarafHesab value picks the panel it fills. A kind with
                // no row keeps "0". If a kind appears twice, the later row overwrites the earlier
                // one.
                for (int t = 0; t < dt.Rows.Count; t++)
                {
                    if (dt.Rows[t]["Typee_TarafHesab"].ToString() == "tbl_TarafHesab_Moshtary")
                    {
                        // Setting these boxes triggers their TextChanged reformatting. An empty
                        // value makes double.Parse throw inside that handler and shows an error
                        // message.
                        txtMande_AvalDore_Kharidar.Text = dt.Rows[t]["Aval_Mnd"].ToString();
                        cmbType_Mande_AvalDore_Kharidar.Text = dt.Rows[t]["Aval_Type_Mnd"].ToString();
                        txtMnd_Kharidar.Text = dt.Rows[t]["Mnd"].ToString();
                        cmbType_Mnd_Kharidar.Text = dt.Rows[t]["Type_Mnd"].ToString();
                    }
                    if (dt.Rows[t]["Typee_TarafHesab"].ToString() == "tbl_TarafHesab_TaminKonande")
                    {
                        txtMande_AvalDore_TaminKonande.Text = dt.Rows[t]["Aval_Mnd"].ToString();
                        cmbType_Mande_AvalDore_TaminKonande.Text = dt.Rows[t]["Aval_Type_Mnd"].ToString();
                        txtMnd_TaminKonande.Text = dt.Rows[t]["Mnd"].ToString();
                        cmbType_Mnd_TaminKonande.Text = dt.Rows[t]["Type_Mnd"].ToString();
                    }
                    if (dt.Rows[t]["Typee_TarafHesab"].ToString() == "tbl_TarafHesab_Karmand")
                    {
                        txtMande_AvalDore_Karmand.Text = dt.Rows[t]["Aval_Mnd"].ToString();
                        cmbType_Mande_AvalDore_Karmand.Text = dt.Rows[t]["Aval_Type_Mnd"].ToString();
                        txtMnd_Karmand.Text = dt.Rows[t]["Mnd"].ToString();
                        cmbType_Mnd_Karmand.Text = dt.Rows[t]["Type_Mnd"].ToString();
                    }
                    // The overall row supplies only the final balance and its type. groupPanel1
                    // has no opening-balance box.
                    if (dt.Rows[t]["Typee_TarafHesab"].ToString() == "tbl_TarafHesab_Kolly")
                    {
                        txtMnd_TarafHesab.Text = dt.Rows[t]["Mnd"].ToString();
                        cmbType_Mnd_TarafHesab.Text = dt.Rows[t]["Type_Mnd"].ToString();
                    }
                }
                //======================= Files TarafHesab
                dt = Exec_Proc_Func_Sql_class.Detail_TarafHesab("Proc_Detail_TarafHesab", 4, ID_tbl_TarafHesab1, Global_ID_tbl_SalMaly, "frmDetail_TarafHesab");
                // The file table is kept in its own field and bound to the grid. The cell handlers
                // read the hidden extension and byte columns from it by name.
                dtFiles_TarafHesab = dt;
                DG_TarafHesab_Files.DataSource = dtFiles_TarafHesab;
                //================================================= عناوین جاری
                //======================= جمع خرید و فروش عناوین جاری طرفحساب
                dt = Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Traction", ID_tbl_TarafHesab1, Global_ID_tbl_SalMaly, "", "frmDetail_TarafHesab");
                // Each totals row is matched on Typee to exactly one box. A row with an empty
                // Mablagh is skipped, so that box keeps "0" instead of throwing in its TextChanged
                // handler.
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // Rows follow a fixed mapping: a Daryaft row fills txtJam_Pardakht_Be_Sherkat,
                    // and Pardakht and Pardakht1 rows fill txtJam_Daryaft_Az_Sherkat.
                    if (dt.Rows[j]["Typee"].ToString() == "Daryaft" && dt.Rows[j]["Mablagh"].ToString() != null && dt.Rows[j]["Mablagh"].ToString() != "")
                        txtJam_Pardakht_Be_Sherkat.Text = dt.Rows[j]["Mablagh"].ToString();
                    if (dt.Rows[j]["Typee"].ToString() == "Pardakht" && dt.Rows[j]["Mablagh"].ToString() != null && dt.Rows[j]["Mablagh"].ToString() != "")
                        txtJam_Daryaft_Az_Sherkat.Text = dt.Rows[j]["Mablagh"].ToString();
                    // Pardakht and Pardakht1 both write the same box, and nothing adds them
                    // together. With 300 then 200, the box ends up showing 200, whichever row
                    // comes last.
                    if (dt.Rows[j]["Typee"].ToString() == "Pardakht1" && dt.Rows[j]["Mablagh"].ToString() != null && dt.Rows[j]["Mablagh"].ToString() != "")
                        txtJam_Daryaft_Az_Sherkat.Text = dt.Rows[j]["Mablagh"].ToString();
                    if (dt.Rows[j]["Typee"].ToString() == "Kharid" && dt.Rows[j]["Mablagh"].ToString() != null && dt.Rows[j]["Mablagh"].ToString() != "")
                        txtJam_Kharid.Text = dt.Rows[j]["Mablagh"].ToString();
                    if (dt.Rows[j]["Typee"].ToString() == "Forosh" && dt.Rows[j]["Mablagh"].ToString() != null && dt.Rows[j]["Mablagh"].ToString() != "")
                        txtJam_Forosh.Text = dt.Rows[j]["Mablagh"].ToString();
                    if (dt.Rows[j]["Typee"].ToString() == "BKharid" && dt.Rows[j]["Mablagh"].ToString() != null && dt.Rows[j]["Mablagh"].ToString() != "")
                        txtjam_BKharid.Text = dt.Rows[j]["Mablagh"].ToString();
                    if (dt.Rows[j]["Typee"].ToString() == "BForosh" && dt.Rows[j]["Mablagh"].ToString() != null && dt.Rows[j]["Mablagh"].ToString() != "")
                        txtjam_BForosh.Text = dt.Rows[j]["Mablagh"].ToString();
                    // Khedmat fills the service-purchase box, and BKhedmat, on the next branch,
                    // fills the service-return box.
                    if (dt.Rows[j]["Typee"].ToString() == "Khedmat" && dt.Rows[j]["Mablagh"].ToString() != null && dt.Rows[j]["Mablagh"].ToString() != "")
                        txtJam_Forosh_Khedmat.Text = dt.Rows[j]["Mablagh"].ToString();
                    if (dt.Rows[j]["Typee"].ToString() == "BKhedmat" && dt.Rows[j]["Mablagh"].ToString() != null && dt.Rows[j]["Mablagh"].ToString() != "")
                        txtJam_BForosh_Khedmat.Text = dt.Rows[j]["Mablagh"].ToString();
                }
                //=========================================================================
                #endregion
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Acts only on a click in the clmShow column. The stored bytes are either opened as a PDF
        /// or decoded as an image and saved as a file, then opened with the associated application.
        /// </summary>
        private void DG_TarafHesab_Files_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Skips header clicks, where RowIndex is -1, and an empty grid. The single |
                // evaluates both operands, which is harmless here because both are plain
                // comparisons.
                if (DG_TarafHesab_Files.Rows.Count <= 0 | e.RowIndex < 0)
                    return;
                // Checks the clmShow cell of CurrentRow, not e.RowIndex. The grid uses CellSelect
                // with MultiSelect off, so a click selects just that cell, and clicks in other
                // columns do nothing.
                if (DG_TarafHesab_Files["clmShow", DG_TarafHesab_Files.CurrentRow.Index].Selected == true)
                {
                    byte[] Byte_Show = null;
                    // The stored extension is compared ignoring case, so ".PDF" also takes the
                    // PDF branch; anything else takes the image branch.
                    if (Path.GetExtension(DG_TarafHesab_Files["Extention_Files_TarafHesab", DG_TarafHesab_Files.CurrentRow.Index].Value.ToString()).ToLower() == ".pdf")
                    {
                        // Both timestamps come from the clock at seconds resolution. Two clicks in
                        // the same second produce the same name, and the second write replaces the
                        // first file.
                        string ss = DateTime.Now.ToString("HHmmss");
                        // The hidden byte column must hold a byte[]. A DBNull there fails the
                        // cast, and the catch shows the message.
                        Byte_Show = (byte[])DG_TarafHesab_Files["Byte_Files_TarafHesab", DG_TarafHesab_Files.CurrentRow.Index].Value;
                        // WriteAllBytes does not create folders, so TempFile must already exist
                        // under the startup path, or the write throws DirectoryNotFoundException.
                        Path_To_Show = Application.StartupPath + "\\TempFile\\" + ss + "_Cyvivan_" + DateTime.Now.ToString("HHmmss") + ".pdf";
                        File.WriteAllBytes(Path_To_Show, Byte_Show);
                        // The path is recorded before launching so the file is deleted on close
                        // even if the launch fails.
                        Files_Written_TempFile.Add(Path.GetFullPath(Path_To_Show));
                        // Passing a file path opens it with whatever program is associated with
                        // .pdf on the machine.
                        System.Diagnostics.Process.Start(Path_To_Show);
                    }
                    else
                    {
                        Byte_Show = (byte[])DG_TarafHesab_Files["Byte_Files_TarafHesab", DG_TarafHesab_Files.CurrentRow.Index].Value;

                        // The stream is left open because GDI+ needs it for as long as
                        // pictureBox1.Image uses the decoded image. Bytes that are not an image
                        // make FromStream throw ArgumentException.
                        System.IO.MemoryStream ms = new System.IO.MemoryStream(Byte_Show);
                        pictureBox1.Image = System.Drawing.Image.FromStream(ms);
                        Path_To_Show = Application.StartupPath + "\\TempFile\\picture_Cyvivan_" + DateTime.Now.ToString("HHmmss") + ".jpg";
                        // The hidden pictureBox1 is used only to decode and re-save the image.
                        // Image.Save without a format keeps the decoded format where it can, so
                        // the .jpg name does not guarantee JPEG content.
                        pictureBox1.Image.Save(Path_To_Show);
                        Files_Written_TempFile.Add(Path.GetFullPath(Path_To_Show));
                        System.Diagnostics.Process.Start(Path_To_Show);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        /// <summary>
        /// Writes the 1-based row number into column 0, clmRadif. Row index 0 shows 1, and the
        /// numbers stay in sequence after sorting because each cell is renumbered whenever it is
        /// formatted.
        /// </summary>
        private void DG_TarafHesab_Files_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DG_TarafHesab_Files.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        /// <summary>
        /// Reloads the first received-cheque grid from mode 5. It is called from Load and again
        /// after the detail dialog closes.
        /// </summary>
        private void Daryaft_Chek_PNashode()
        {
            try
            {
                // Each call gets a new table, and the grid is rebound to it, so rows changed in
                // the dialog show up.
                dt = Exec_Proc_Func_Sql_class.Detail_TarafHesab("Proc_Detail_TarafHesab", 5, ID_tbl_TarafHesab1, Global_ID_tbl_SalMaly, "frmDetail_TarafHesab");
                dtDaryaft_Chek_PNashode = dt;
                dgD_Chek_PNashode.DataSource = dtDaryaft_Chek_PNashode;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        /// <summary>
        /// Opens the receipt form for the row's hidden receipt id and waits for it to close. It
        /// then reloads this grid so any edits are shown.
        /// </summary>
        private void dgD_Chek_PNashode_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgD_Chek_PNashode.Rows.Count <= 0 | e.RowIndex < 0)
                return;
            // The id is read from CurrentRow, which the double-click has already selected because
            // the grid uses FullRowSelect.
            new frmDaryaft(Convert.ToInt64(dgD_Chek_PNashode["ID_tbl_DA_dgD_Chek_PNashodea", dgD_Chek_PNashode.CurrentRow.Index].Value.ToString()),0,"","").ShowDialog();
            Daryaft_Chek_PNashode();
        }
        /// <summary>
        /// Numbers the row, then formats only the amount column. For example, 1500000 becomes
        /// "1,500,000", and "#,##0" rounds fractions, so 1234.6 becomes "1,235".
        /// </summary>
        private void dgD_Chek_PNashode_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgD_Chek_PNashode.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            // Looking the cell up by name gives the amount column's index, so the column can be
            // reordered without breaking this check.
            if (e.ColumnIndex == dgD_Chek_PNashode["Mablagh_Chek_dgD_Chek_PNashode", e.RowIndex].ColumnIndex)
            {
                // Empty or null amounts are left as they are. double.Parse uses the current
                // culture, so the stored text must match its decimal separator.
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }
        //=========================================================
        private void Daryaft_Chek_Pshode()
        {
            try
            {
                // Mode 6 supplies the rows for the second received-cheque grid.
                dt = Exec_Proc_Func_Sql_class.Detail_TarafHesab("Proc_Detail_TarafHesab", 6, ID_tbl_TarafHesab1, Global_ID_tbl_SalMaly, "frmDetail_TarafHesab");
                dtDaryaft_Chek_Pshode = dt;
                dgD_Chek_Pshode.DataSource = dtDaryaft_Chek_Pshode;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        /// <summary>
        /// Follows the same pattern as the first grid: open the receipt modally by its hidden id,
        /// then reload only this grid.
        /// </summary>
        private void dgD_Chek_Pshode_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgD_Chek_Pshode.Rows.Count <= 0 | e.RowIndex < 0)
                return;
            new frmDaryaft(Convert.ToInt64(dgD_Chek_Pshode["ID_tbl_DA_dgD_Chek_Pshode", dgD_Chek_Pshode.CurrentRow.Index].Value.ToString()),0,"","").ShowDialog();
            Daryaft_Chek_Pshode();
        }
        /// <summary>
        /// Numbers the rows and formats the amount column with thousands separators, in the same
        /// way as the first cheque grid.
        /// </summary>
        private void dgD_Chek_Pshode_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgD_Chek_Pshode.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            if (e.ColumnIndex == dgD_Chek_Pshode["Mablagh_Chek_dgD_Chek_Pshode", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }
        //=========================================================
        private void Daryaft_Chek_Bargashty()
        {
            try
            {
                // Mode 7 supplies the rows for the returned-cheque grid.
                dt = Exec_Proc_Func_Sql_class.Detail_TarafHesab("Proc_Detail_TarafHesab", 7, ID_tbl_TarafHesab1, Global_ID_tbl_SalMaly, "frmDetail_TarafHesab");
                dtDaryaft_Chek_Bargashty = dt;
                dgD_Chek_Bargashty.DataSource = dtDaryaft_Chek_Bargashty;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        /// <summary>
        /// Opens the receipt for a returned cheque and reloads this grid after the dialog closes.
        /// </summary>
        private void dgD_Chek_Bargashty_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgD_Chek_Bargashty.Rows.Count <= 0 | e.RowIndex < 0)
                return;
            new frmDaryaft(Convert.ToInt64(dgD_Chek_Bargashty["ID_tbl_DA_dgD_Chek_Bargashty", dgD_Chek_Bargashty.CurrentRow.Index].Value.ToString()),0,"","").ShowDialog();
            Daryaft_Chek_Bargashty();
        }
        /// <summary>
        /// Numbers the rows and adds separators to Mablagh_Chek_dgD_Chek_Bargashty only.
        /// </summary>
        private void dgD_Chek_Bargashty_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgD_Chek_Bargashty.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            if (e.ColumnIndex == dgD_Chek_Bargashty["Mablagh_Chek_dgD_Chek_Bargashty", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }
        //=========================================================
        private void Pardakht_Chek()
        {
            try
            {
                // Mode 8 supplies the rows for the paid-cheque grid. Its columns differ from the
                // three received-cheque grids.
                dt = Exec_Proc_Func_Sql_class.Detail_TarafHesab("Proc_Detail_TarafHesab", 8, ID_tbl_TarafHesab1, Global_ID_tbl_SalMaly, "frmDetail_TarafHesab");
                dtPardakht_Chek = dt;
                dgP_Chek.DataSource = dtPardakht_Chek;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        /// <summary>
        /// Opens the payment form rather than the receipt form, using the hidden ID_tbl_PA column,
        /// and then reloads the paid-cheque grid.
        /// </summary>
        private void dgP_Chek_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgP_Chek.Rows.Count <= 0 | e.RowIndex < 0)
                return;
            new frmPardakht(Convert.ToInt64(dgP_Chek["ID_tbl_PA", dgP_Chek.CurrentRow.Index].Value.ToString()),0,"","").ShowDialog();
            Pardakht_Chek();
        }
        /// <summary>
        /// The amount column in this grid is M_P_Ch. Every other cell only gets its row number.
        /// </summary>
        private void dgP_Chek_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgP_Chek.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            if (e.ColumnIndex == dgP_Chek["M_P_Ch", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }

        #region Textbox

        /// <summary>
        /// Each TextChanged handler below works the same way: strip commas, parse, and write the
        /// value back with "#,0". Running it again on formatted text gives the same string, so
        /// 1500000 settles as "1,500,000".
        /// </summary>
        private void txtSagf_Chech_Shakhs_TarafHesab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty or non-numeric text makes double.Parse throw FormatException. The box then
                // keeps its raw text, and an error message is shown.
                this.txtSagf_Chech_Shakhs_TarafHesab.Text = double.Parse(this.txtSagf_Chech_Shakhs_TarafHesab.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        /// <summary>
        /// This box is filled from Sagf_Eteb_Snd_TarafHesab in Load, which is what triggers this
        /// reformatting.
        /// </summary>
        private void txtSagf_Chech_Digaran_TarafHesab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtSagf_Chech_Digaran_TarafHesab.Text = double.Parse(this.txtSagf_Chech_Digaran_TarafHesab.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }

        /// <summary>
        /// This total is filled only when Load finds a Forosh row, so otherwise its "0" is
        /// reformatted unchanged.
        /// </summary>
        private void txtJam_Forosh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtJam_Forosh.Text = double.Parse(this.txtJam_Forosh.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        private void txtJam_Kharid_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtJam_Kharid.Text = double.Parse(this.txtJam_Kharid.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }

        /// <summary>
        /// Fractions are rounded by "#,0", so a return total of 999.5 is shown as "1,000".
        /// </summary>
        private void txtjam_BForosh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtjam_BForosh.Text = double.Parse(this.txtjam_BForosh.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        private void txtjam_BKharid_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtjam_BKharid.Text = double.Parse(this.txtjam_BKharid.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }

        private void txtJam_Forosh_Khedmat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtJam_Forosh_Khedmat.Text = double.Parse(this.txtJam_Forosh_Khedmat.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        private void txtJam_BForosh_Khedmat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtJam_BForosh_Khedmat.Text = double.Parse(this.txtJam_BForosh_Khedmat.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }

        /// <summary>
        /// Pardakht and Pardakht1 rows both write this box, and each write runs this handler again.
        /// </summary>
        private void txtJam_Daryaft_Az_Sherkat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtJam_Daryaft_Az_Sherkat.Text = double.Parse(this.txtJam_Daryaft_Az_Sherkat.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        private void txtJam_Pardakht_Be_Sherkat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtJam_Pardakht_Be_Sherkat.Text = double.Parse(this.txtJam_Pardakht_Be_Sherkat.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }

        /// <summary>
        /// Opening balances come from the balance rows in Load, and the type combo next to each box
        /// shows their side.
        /// </summary>
        private void txtMande_AvalDore_Kharidar_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtMande_AvalDore_Kharidar.Text = double.Parse(this.txtMande_AvalDore_Kharidar.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        private void txtMande_AvalDore_TaminKonande_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtMande_AvalDore_TaminKonande.Text = double.Parse(this.txtMande_AvalDore_TaminKonande.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        private void txtMande_AvalDore_Karmand_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtMande_AvalDore_Karmand.Text = double.Parse(this.txtMande_AvalDore_Karmand.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }

        /// <summary>
        /// The combo next to this box gets its text from Type_Mnd, while this box shows only the
        /// magnitude.
        /// </summary>
        private void txtMnd_Kharidar_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtMnd_Kharidar.Text = double.Parse(this.txtMnd_Kharidar.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        private void txtMnd_TaminKonande_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtMnd_TaminKonande.Text = double.Parse(this.txtMnd_TaminKonande.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        private void txtMnd_Karmand_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtMnd_Karmand.Text = double.Parse(this.txtMnd_Karmand.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        /// <summary>
        /// This is the overall balance from the Kolly row, formatted the same way as the per-role
        /// balances.
        /// </summary>
        private void txtMnd_TarafHesab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtMnd_TarafHesab.Text = double.Parse(this.txtMnd_TarafHesab.Text.Trim().Replace(",", "")).ToString("#,0");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }
        #endregion

        private void frmDetail_TarafHesab_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears only the files in TempFile that this form wrote, skipping any still held
            // open by a viewer. The folder must exist, or GetFiles throws while the form is closing.
            string s = Application.StartupPath + "\\TempFile";
            DirectoryInfo Temp_directory = new DirectoryInfo(s);
            // Lists every file in the folder but deletes only the paths this form recorded. Files
            // written by other forms or sessions are left alone.
            foreach (FileInfo fi in Temp_directory.GetFiles())
            {
                // List.Contains compares strings exactly, so the recorded path must match FullName
                // character for character.
                if (!Files_Written_TempFile.Contains(fi.FullName))
                    continue;
                try
                {
                    // A file still open in a viewer throws IOException. It is left in place and
                    // the loop continues.
                    fi.Delete();
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
