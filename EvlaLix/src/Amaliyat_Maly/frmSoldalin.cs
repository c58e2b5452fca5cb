/*
 * A form that shows account balances on five tabs (group, koll, moein, tafsil and sanad), each
 * backed by its own grid. On load it fills the date range and user list, sets the Str_Sod_Zyani
 * filter text, and then loads the first tab. Switching tabs relabels the print menu items and
 * calls that tab's loader. The selected account code and row index for each level are fields
 * shared across the partial class. Set_lblFilter reads them to highlight the chosen rows and to
 * build a caption, and clears a level's selection when its grid is empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly;

public partial class frmSoldalin : Form
{
    public frmSoldalin()
    {
        InitializeComponent();
    }

    #region EventMethod___________________________________________________________

    private void frmSoldalin_Load(object sender, EventArgs e)
    {
        try
        {
            txtDate1.Text = GlobalVars.Global_BeginDate_SalMaly;
            // Keeps the first four characters of the fiscal-year end date and appends the five
            // characters starting at index 5 of the string form of today's converted date.
            txtDate2.Text = GlobalVars.Global_EndDate_SalMaly.Substring(0, 4) + Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now).ToString().Substring(5, 5);
            Load_Cmb_User();
            //####دستور محاسبه حساب های سود و زیان
            Str_Sod_Zyani = "AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')";

            // Waits until the filter string is set, so the first tab loads with the
            // profit-and-loss exclusion already in place.
            Cursor = Cursors.WaitCursor;

            // With auto-generation off, only the designer-defined columns appear, so bound column
            // names must match those columns' data property names.
            dgGroup.AutoGenerateColumns = false;
            dgKoll.AutoGenerateColumns = false;
            dgMoein.AutoGenerateColumns = false;
            dgTafsil.AutoGenerateColumns = false;
            dgSanad.AutoGenerateColumns = false;

            tabControl2.SelectedIndex = 0;
            // The handler is called directly because setting SelectedIndex to 0 while it is
            // already 0 does not raise SelectedIndexChanged, so the group grid would stay empty.
            tabControl2_SelectedIndexChanged(null, null);

            chkEftetahye.Checked = true;
            Cursor = Cursors.Default;
        }
        catch (Exception ex)
        {
            // Resets the cursor here because an exception skips the reset at the end of the try
            // block.
            Cursor = Cursors.Default;
            MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }
    }

    /// <summary>
    /// Index 0 loads groups without touching the print menu, so the menu keeps whatever labels the
    /// last tab set. Indices 1 to 3 share the column-count labels, and index 4 switches to sanad
    /// print labels.
    /// </summary>
    private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;

            if (tabControl2.SelectedIndex == 0)// نمایش گروه ها
            {
                Load_dtGroup();
            }
            else if (tabControl2.SelectedIndex == 1)//  نمایش کل
            {
                //#####عوض کردن نام چاپ به فارسی
                mnuPrint.DropDownItems["p1"].Text = "چاپ 8 ستونی";
                mnuPrint.DropDownItems["p2"].Text = "چاپ 6 ستونی";
                mnuPrint.DropDownItems["p3"].Text = "چاپ 4 ستونی";
                mnuPrint.DropDownItems["p4"].Text = "چاپ 2 ستونی";

                // The koll grid reloads only when no koll code is selected. With a selection, the
                // rows loaded earlier for that selection stay in place.
                if (Selected_Code_Hesab_Koll == "")
                {
                    //تمام حسابها نمایش داده شود
                    this.Load_dtKoll();
                }
            }
            else if (tabControl2.SelectedIndex == 2)//  نمایش معین
            {
                //#####عوض کردن نام چاپ به فارسی
                mnuPrint.DropDownItems["p1"].Text = "چاپ 8 ستونی";
                mnuPrint.DropDownItems["p2"].Text = "چاپ 6 ستونی";
                mnuPrint.DropDownItems["p3"].Text = "چاپ 4 ستونی";
                mnuPrint.DropDownItems["p4"].Text = "چاپ 2 ستونی";
                Load_dtMoein();
            }
            else if (tabControl2.SelectedIndex == 3)//  نمایش تفصیل
            {
                //#####عوض کردن نام چاپ به فارسی
                mnuPrint.DropDownItems["p1"].Text = "چاپ 8 ستونی";
                mnuPrint.DropDownItems["p2"].Text = "چاپ 6 ستونی";
                mnuPrint.DropDownItems["p3"].Text = "چاپ 4 ستونی";
                mnuPrint.DropDownItems["p4"].Text = "چاپ 2 ستونی";
                Load_dtTafsil();
            }
            else if (tabControl2.SelectedIndex == 4)//  نمایش اسناد
            {
                //#####عوض کردن نام چاپ به فارسی
                mnuPrint.DropDownItems["p1"].Text = "چاپ لیست اسناد";
                // Empty text leaves p2 and p4 without a caption on the sanad tab.
                mnuPrint.DropDownItems["p2"].Text = "";
                mnuPrint.DropDownItems["p3"].Text = "چاپ سند به ترتیب معین-تفصیل";
                mnuPrint.DropDownItems["p4"].Text = "";
                Load_dtSanad();
            }
            Cursor = Cursors.Default;
        }
        catch (Exception ex)
        {
            MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }
    }

    #endregion

    #region Method#################################

    private void Load_Cmb_User()
    {
        try
        {
            dtUsers = s1_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
            cmbUser.DataSource = dtUsers;
            cmbUser.DisplayMember = "Username";
            cmbUser.ValueMember = "ID_tbl_Users";
            // If tbl_Users returns no rows, this throws, and the catch shows the message, leaving
            // the combo box bound to the empty table.
            cmbUser.SelectedIndex = 0; 
        }
        catch (Exception f)
        {
            MsgBox.ShowMessage(0, f.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }
    }

    /// <summary>
    /// Builds a breadcrumb caption such as "G::1 // K::11 // M::1101". Each name comes from a
    /// grid's name column, each code from the stored selection, and each part is joined with " //
    /// ". Rows at the stored indexes are painted LightCoral. The whole body sits in an empty catch,
    /// so any exception simply stops the caption at the level reached.
    /// </summary>
    void Set_lblFilter()
    {
        try
        {
            lblFilter.Text = "";
            // The group level uses its stored index directly and does not look up the row by code.
            if (dgGroup_Index >= 0)
            {
                DataGridViewRow item_d = dgGroup.Rows[dgGroup_Index];
                item_d.DefaultCellStyle.BackColor = Color.LightCoral;
                item_d.DefaultCellStyle.SelectionForeColor = Color.BlueViolet;

                lblFilter.Text = dgGroup["Name_Hesab_Sarfasl_dgGroup", dgGroup_Index].Value.ToString() + "::" + Selected_Code_Hesab_Group;
            }
            // When the koll grid has no rows, the koll selection is reset to "" and -1, so the
            // later levels and the next call start without a koll filter.
            if (dgKoll.Rows.Count > 0)
            {
                if (dgKoll_Index >= 0)
                {
                    if (dgKoll_Index < dgKoll.Rows.Count)
                    {
                        DataGridViewRow item_k =this.dgKoll.Rows[dgKoll_Index];
                        item_k.DefaultCellStyle.BackColor = Color.LightCoral;
                        item_k.DefaultCellStyle.SelectionForeColor = Color.BlueViolet;
                    }

                    // Highlighting uses the stored index, but the index is then re-derived by
                    // matching Selected_Code_Hesab_Koll against the code column. If no row
                    // matches, the koll part is left out of the caption and the lower levels
                    // are still processed.
                    DataGridViewRow r = dgKoll.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["Code_Hesab_Sarfasl_dgKoll"].Value.ToString().Equals(Selected_Code_Hesab_Koll)).FirstOrDefault();
                    if (r != null)
                    {
                        dgKoll_Index = r.Index;

                        // The first level that contributes starts the caption, and each later
                        // level is appended after " // ".
                        if (lblFilter.Text.Trim() == "")
                            lblFilter.Text = dgKoll["Name_Hesab_Sarfasl_dgKoll", dgKoll_Index].Value.ToString() + "::" + Selected_Code_Hesab_Koll;
                        else
                            lblFilter.Text += " // " + dgKoll["Name_Hesab_Sarfasl_dgKoll", dgKoll_Index].Value.ToString() + "::" + Selected_Code_Hesab_Koll;
                    }
                }
            }

            else
            {
                Selected_Code_Hesab_Koll = "";
                dgKoll_Index = -1;
            }
            if (dgMoein.Rows.Count > 0)
            {
                if (dgMoein_Index >= 0)
                {
                    // The bounds check only guards the highlighting; the lookup below runs even if
                    // the stored index is out of range.
                    if (dgMoein_Index < dgMoein.Rows.Count)
                    {
                        DataGridViewRow item_Mo =this.dgMoein.Rows[dgMoein_Index];
                        item_Mo.DefaultCellStyle.BackColor = Color.LightCoral;
                        item_Mo.DefaultCellStyle.SelectionForeColor = Color.BlueViolet;
                    }

                    // First requires a moein row whose code equals Selected_Code_Hesab_Moein.
                    // Otherwise it throws, the catch ends the method, and the tafsil level is
                    // neither captioned nor reset.
                    DataGridViewRow r = dgMoein.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["Code_Hesab_Sarfasl_dgMoein"].Value.ToString().Equals(Selected_Code_Hesab_Moein)).First();
                    // Replaces the stored index with the matching row's position, so a caller that
                    // reloads or sorts the grid gets the correct row back on the next call.
                    dgMoein_Index = r.Index;

                    if (lblFilter.Text.Trim() == "")
                        lblFilter.Text = dgMoein["Name_Hesab_Sarfasl_dgMoein", dgMoein_Index].Value.ToString() + "::" + Selected_Code_Hesab_Moein;
                    else
                        lblFilter.Text += " // " + dgMoein["Name_Hesab_Sarfasl_dgMoein", dgMoein_Index].Value.ToString() + "::" + Selected_Code_Hesab_Moein;
                }
            }
            else
            {
                Selected_Code_Hesab_Moein = "";
                // Both moein selection fields are cleared together when the moein grid is empty.
                Selected_Code_Hesab_Moein11111111 = "";
                dgMoein_Index = -1;
            }

            if (dgTafsil.Rows.Count > 0)
            {
                if (dgTafsil_Index >= 0)
                {
                    if (dgTafsil_Index < dgTafsil.Rows.Count)
                    {
                        DataGridViewRow item = this.dgTafsil.Rows[dgTafsil_Index];
                        item.DefaultCellStyle.BackColor = Color.LightCoral;
                        item.DefaultCellStyle.SelectionForeColor = Color.BlueViolet;
                    }

                    // As with moein, a missing tafsil code makes First throw, and the caption
                    // keeps only the levels added so far.
                    DataGridViewRow r = dgTafsil.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["Code_Hesab_Sarfasl_dgTafsil"].Value.ToString().Equals(Selected_Code_Hesab_Tafsil)).First();
                    dgTafsil_Index = r.Index;

                    if (lblFilter.Text.Trim() == "")
                        lblFilter.Text = dgTafsil["Name_Hesab_Sarfasl_dgTafsil", dgTafsil_Index].Value.ToString() + "::" + Selected_Code_Hesab_Tafsil;
                    else
                        lblFilter.Text += " // " + dgTafsil["Name_Hesab_Sarfasl_dgTafsil", dgTafsil_Index].Value.ToString() + "::" + Selected_Code_Hesab_Tafsil;
                }
            }
            else
            {
                // An empty tafsil grid leaves no tafsil selection, so the next call adds no tafsil
                // part to the caption.
                Selected_Code_Hesab_Tafsil = "";
                dgTafsil_Index = -1;
            }
        }
        catch (Exception)
        {
        }
    }
    #endregion
}
