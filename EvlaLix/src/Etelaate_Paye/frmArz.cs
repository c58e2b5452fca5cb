/*
 * Keeps the tbl_Arz currency list in a grid and a set of edit boxes. Load queries every currency
 * ordered by name, binds the rows to dg and then resets the boxes through btnNew_Click. A row
 * click copies that row into the boxes and stores its id in ID_tbl_Arz1. That field decides
 * whether Save inserts (0) or updates, and whether Delete does anything. Save and Delete both end
 * by calling frmArz_Load again, which also puts the form back into new-entry mode, and F2, F5 and
 * Escape trigger Save, New and Back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Etelaate_Paye
{
    /// <summary>
    /// Defines the currencies (tbl_Arz): a click on a row opens it for editing, New clears the
    /// boxes for a new one, Save inserts or updates and Delete removes a currency that no
    /// document uses.
    /// </summary>
    public partial class frmArz : Form
    {
        #region Variables
        /// <summary>
        /// Every handler shares this one object: it runs the grid and usage queries, and Save and
        /// Delete set its underscore properties just before calling Insert, Update or Delete on it.
        /// </summary>
        tbl_Arz_Class arz_class = new tbl_Arz_Class();
        DataTable dtArz = new DataTable();
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// The currency open for editing; 0 while a new one is typed.
        /// </summary>
        int ID_tbl_Arz1 = 0;
        #endregion

        public frmArz()
        {
            InitializeComponent();
        }

        private void frmArz_Load(object sender, EventArgs e)
        {
            try
            {
                // dg_CellClick reads cells by these same column names, so a column renamed or
                // dropped here breaks the lookups in that handler.
                dtArz = arz_class.select("select ID_tbl_Arz,Name_Arz,Code_Arz,Ashar_Arz,Gerd_Arz from tbl_Arz order by Name_Arz");
                dg.DataSource = dtArz;
                // Because load ends with btnNew_Click, every reload, including the ones after Save
                // and Delete, also empties the boxes and sets ID_tbl_Arz1 back to 0, so the next
                // Save inserts.
                btnNew_Click(null, null);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            ID_tbl_Arz1 = 0;
            txtName_Arz.Text = "";
            txtCode_Arz.Text = "";
            // Decimal places start at "0" rather than empty, so a new currency saved without
            // touching this box still passes the int.TryParse check in Save.
            txtAshar_Arz.Text = "0";
            txtGerd_Arz.Text = "";
            // With ID_tbl_Arz1 at 0 there is nothing to delete; the next row click enables the
            // button again.
            btnDel.Enabled = false;
            txtName_Arz.Focus();
        }

        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dg.CurrentRow == null)
                return;
            // The id read here picks the Update branch in Save and the target of Delete, and it
            // stays until New or a reload resets it.
            ID_tbl_Arz1 = int.Parse(dg["ID_tbl_Arz", dg.CurrentRow.Index].Value.ToString());
            txtName_Arz.Text = dg["Name_Arz", dg.CurrentRow.Index].Value.ToString();
            txtCode_Arz.Text = dg["Code_Arz", dg.CurrentRow.Index].Value.ToString();
            txtAshar_Arz.Text = dg["Ashar_Arz", dg.CurrentRow.Index].Value.ToString();
            txtGerd_Arz.Text = dg["Gerd_Arz", dg.CurrentRow.Index].Value.ToString();
            btnDel.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                int Ashar;
                if (txtName_Arz.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام ارز وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtName_Arz.Focus();
                    return;
                }
                // Accepts whole numbers from 0 up: "2" passes, while "", "-1" and "2.5" are
                // refused and focus returns to the box.
                if (!int.TryParse(txtAshar_Arz.Text.Trim(), out Ashar) || Ashar < 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تعداد اعشار صحیح نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtAshar_Arz.Focus();
                    return;
                }
                arz_class._ID_tbl_Arz = ID_tbl_Arz1;
                arz_class._Name_Arz = txtName_Arz.Text.Trim();
                arz_class._Code_Arz = txtCode_Arz.Text.Trim();
                arz_class._Ashar_Arz = Ashar;
                arz_class._Gerd_Arz = txtGerd_Arz.Text.Trim();
                // An id of 0 means no row has been clicked since the last reset, so the boxes
                // become a new currency; otherwise the clicked one is overwritten.
                if (ID_tbl_Arz1 == 0)
                    arz_class.Insert();
                else
                    arz_class.Update();
                // Runs only when Insert or Update returned without throwing; on an exception the
                // catch shows the message and the boxes keep their values for another try.
                frmArz_Load(null, null);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_Arz1 == 0)
                    return;
                // A currency that a document names stays.
                dtSearch = arz_class.select(@"select top 1 ID_tbl_Arz from tbl_PA where ID_tbl_Arz=" + ID_tbl_Arz1 + @"
                                              union select top 1 ID_tbl_Arz from tbl_DA where ID_tbl_Arz=" + ID_tbl_Arz1 + @"
                                              union select top 1 ID_tbl_Arz from tbl_FF where ID_tbl_Arz=" + ID_tbl_Arz1 + @"
                                              union select top 1 ID_tbl_Arz from tbl_F_Kh where ID_tbl_Arz=" + ID_tbl_Arz1 + @"
                                              union select top 1 ID_tbl_Arz from tbl_PF where ID_tbl_Arz=" + ID_tbl_Arz1 + @"
                                              union select top 1 ID_tbl_Arz from tbl_P_Kh where ID_tbl_Arz=" + ID_tbl_Arz1);
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ارز انتخاب شده در اسناد استفاده شده است و قابل حذف نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                DialogResult dlgRslt = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // As on the neighbouring screens, the button captioned "بله" answers DialogResult.No.
                if (dlgRslt != DialogResult.No)
                    return;
                // The id goes onto arz_class only after both the usage check and the confirmation
                // have passed.
                arz_class._ID_tbl_Arz = ID_tbl_Arz1;
                arz_class.Delete();
                frmArz_Load(null, null);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmArz_KeyDown(object sender, KeyEventArgs e)
        {
            // Each handler is called with a null sender and null arguments, and none of them reads
            // either one.
            if (e.KeyCode == Keys.F2)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.F5)
                btnNew_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
