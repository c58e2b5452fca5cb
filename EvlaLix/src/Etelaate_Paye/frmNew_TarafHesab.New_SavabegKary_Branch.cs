/*
 * Handles the account-party form's buttons, checkboxes, grids and keys: it resets every field for
 * a new record, turns the opening-balance controls on or off by role, and keeps a work-history
 * grid and a branch grid. Work-history rows get a day count from their Shamsi begin and end dates,
 * and saved rows are also deleted from the database. A branch editor fills dgBranch, and
 * dgBranch.Enabled decides the mode: enabled means the editor adds a row, and disabled means it
 * edits the row a cell click loaded. Deleted branches are hidden rather than removed, so the
 * duplicate checks look only at visible rows. Many handlers set GlobalVars.Update_Action to
 * "cancel".
 */
using ClassLayer;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmNew_TarafHesab : Form
    {
        /// <summary>
        /// Puts the form back to a blank new record: the record id goes to 0, the three role
        /// checkboxes are enabled again, text fields are emptied or set to "0", combos go to their
        /// first item, and both grids are cleared.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            ID_tbl_TarafHesab1 = 0;
            GlobalVars.Update_Action = "cancel";
            chkTamin_Konande_TarafHesab.Enabled = true;
            chkKharidar_TarafHesab.Enabled = true;
            chk_Karmand_TarafHesab.Enabled = true;

            TName_TarafHesab.Text = "";
            TCodeMelli_TarafHesab.Text = "";
            TCodeEgtesad_TarafHesab.Text = "";
            TBirthDay_TarafHesab.Text = "";
            TMarrid_Date_TarafHesab.Text = "";
            DG_TarafHesab_Files.Rows.Clear();

            chkTamin_Konande_TarafHesab.Checked = false;
            TMande_AvalDore_TaminKonande.Text = "0";
            cmbType_Mande_AvalDore_TaminKonande.SelectedIndex = 0;

            chkKharidar_TarafHesab.Checked = false;
            TMande_AvalDore_Kharidar.Text = "0";

            chkJelogiri_Had_Etebar_TarafHesab.Checked = false;


            TChelPhone_TarafHesab.Text = "";
            TFax_TarafHesab.Text = "";
            TEmail_TarafHesab.Text = "";
            TWebsite_TarafHesab.Text = "";
            txtLocation_TarafHesab.Text = "";
            TCodePosti_Home_TarafHesab.Text = "";
            TTell_Home_TarafHesab.Text = "";
            TAddress_Home_TarafHesab.Text = "";
            TCodePosti_MahaleKar_TarafHesab.Text = "";
            TTell_MahaleKar_TarafHesab.Text = "";
            TAddress_MahaleKar_TarafHesab.Text = "";
            TCodePosti_Asli.Text = "";
            TTell_Asli.Text = "";
            TAddress_Asli.Text = "";

            THesabNumber_TarafHesab.Text = "0";
            TSagf_Eteb_Snd_TarafHesab.Text = "0";
            TSagf_Eteb_Ngd_TarafHesab.Text = "0";


            chk_Karmand_TarafHesab.Checked = false;
            DG_SavabegKary_TarafHesab.Rows.Clear();

            TShomare_Shenasname_Karmand_TarafHesab.Text = "";
            TSerial_Shenasname_Karmand_TarafHesab.Text = "";
            TFathername_Karmand_TarafHesab.Text = "";
            TTedad_Farzand_Karmand_TarafHesab.Text = "0";
            TTedad_Takafol_Karmand_TarafHesab.Text = "0";
            TNumber_Bime_Karmand_TarafHesab.Text = "";
            TNumber_BimeTakmily_Karmand_TarafHesab.Text = "";
            TSabegeBime_Karmand_TarafHesab.Text = "";
            TMande_AvalDore_Karmand.Text = "0";
            cmbType_Mande_AvalDore_Karmand.SelectedIndex = 0;

            // Called before the combo indexes are reset, so whatever it writes comes before the
            // role and type combos return to their first entries.
            Determin_Last_Code_TarafHesab();
            cmbType_TarafHesab.SelectedIndex = 0;
            cmbType_Mande_AvalDore_TaminKonande.SelectedIndex = 0;
            cmbType_Mande_AvalDore_Kharidar.SelectedIndex = 0;
            cmbType_Mande_AvalDore_Karmand.SelectedIndex = 0;
            cmbJensyat_Karmand_TarafHesab.SelectedIndex = 0;
            cmbMadrakTahsily_Karmand_TarafHesab.SelectedIndex = 0;
            cmbSarbazy_Karmand_TarafHesab.SelectedIndex = 0;
            cmbMarrid_Karmand_TarafHesab.SelectedIndex = 0;

            // Each old-value table is emptied so rows from a record loaded earlier are not left
            // behind for the new one.
            this.dtOld_TarafHesab.Dispose();
            dtOld_TarafHesab.Clear();

            this.dtOld_Files_TarafHesab.Dispose();
            dtOld_Files_TarafHesab.Clear();

            this.dtOld_Savabeg_TarafHesab.Dispose();
            dtOld_Savabeg_TarafHesab.Clear();

            dtSearch.Dispose();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {

            Close();
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, so the province combo is reloaded only
        /// afterwards and shows any entry added there.
        /// </summary>
        private void btnAdd_Ostan_Click(object sender, EventArgs e)
        {
            frmOstan_Shahrostan_Mantage frm_Ostan = new frmOstan_Shahrostan_Mantage("Ostan");
            frm_Ostan.ShowDialog();
            Load_Cmb_Ostan();
        }
        /// <summary>
        /// Same pattern as the province button: the modal dialog runs first, then the city combo is
        /// reloaded.
        /// </summary>
        private void btnAdd_Shahrostan_Click(object sender, EventArgs e)
        {
            frmOstan_Shahrostan_Mantage frm_Shahrosan = new frmOstan_Shahrostan_Mantage("Shahrostan");
            frm_Shahrosan.ShowDialog();
            Load_Cmb_Shahrostan();
        }

        /// <summary>
        /// When the box is checked, the opening-balance box, its type combo and the credit-limit
        /// checkbox are enabled only if the balance box is not read-only; otherwise they keep their
        /// current Enabled state. Unchecking always disables all three.
        /// </summary>
        private void chkKharidar_TarafHesab_CheckedChanged(object sender, EventArgs e)
        {
            
            GlobalVars.Update_Action = "cancel";
            if (chkKharidar_TarafHesab.Checked)
            {
                if (!TMande_AvalDore_Kharidar.ReadOnly)
                {
                    chkJelogiri_Had_Etebar_TarafHesab.Enabled = true;
                    TMande_AvalDore_Kharidar.Enabled = true;
                    cmbType_Mande_AvalDore_Kharidar.Enabled = true;
                }
            }
            else
            {
                chkJelogiri_Had_Etebar_TarafHesab.Enabled = false;
                TMande_AvalDore_Kharidar.Enabled = false;
                cmbType_Mande_AvalDore_Kharidar.Enabled = false;
            }
        }
        /// <summary>
        /// Same rule as the buyer checkbox, applied to the supplier's opening balance and its type
        /// combo, with no credit-limit checkbox.
        /// </summary>
        private void chkTamin_Konande_TarafHesab_CheckedChanged(object sender, EventArgs e)
        {
            GlobalVars.Update_Action = "cancel";
            if (chkTamin_Konande_TarafHesab.Checked)
            {
                if (!TMande_AvalDore_TaminKonande.ReadOnly)
                {
                    TMande_AvalDore_TaminKonande.Enabled = true;
                    cmbType_Mande_AvalDore_TaminKonande.Enabled = true;
                }
            }
            else
            {
                TMande_AvalDore_TaminKonande.Enabled = false;
                cmbType_Mande_AvalDore_TaminKonande.Enabled = false;
            }
        }
        /// <summary>
        /// The employee checkbox enables or disables the whole employee tab.
        /// </summary>
        private void chk_Karmand_TarafHesab_CheckedChanged(object sender, EventArgs e)
        {
            GlobalVars.Update_Action = "cancel";
            if (chk_Karmand_TarafHesab.Checked)
                tabKarmand.Enabled = true;
            else
                tabKarmand.Enabled = false;

            // The else binds to the inner if, so when the box is checked the combo is enabled only
            // if the balance box is editable. When it is unchecked the combo's state is left
            // unchanged and is covered by the disabled tab.
            if (chk_Karmand_TarafHesab.Checked)
                if (!TMande_AvalDore_Karmand.ReadOnly)
                    cmbType_Mande_AvalDore_Karmand.Enabled = true;
                else
                    cmbType_Mande_AvalDore_Karmand.Enabled = false;
        }

        private void btnAdd_SavabegKary_Click(object sender, EventArgs e)
        {
            try
            {
                // The seven values fill five empty text cells, the delete icon and an id of 0. The
                // delete handler calls the database delete only for a nonzero id, so this new row
                // is only removed from the grid.
                DG_SavabegKary_TarafHesab.Rows.Add("", "", "", "", "", pictureDel.Image, 0); 
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Returns true when Date2 is on or after Date1, comparing year, then month, then day as
        /// integers. Example: "1400/05/10" and "1400/05/09" have equal year and month, and day 9
        /// &lt; 10, so the result is false. Equal dates return true. A part that is not numeric
        /// makes Convert.ToInt32 throw, and fewer than three parts throws an index exception.
        /// </summary>
        bool Check_Date_IS_Lower_Or_No(string Date1, string Date2)
        {
            string[] D1 = Date1.Split(new char[] { '/' });
            string[] D2 = Date2.Split(new char[] { '/' });
            if (Convert.ToInt32(D2[0]) < Convert.ToInt32(D1[0]))
                return false;
            else if (Convert.ToInt32(D2[0]) == Convert.ToInt32(D1[0]))//اگر های تاریخ یکی بود باید ماه بررسی شود که در زیر به آن پرداخته شده
            {
                if (Convert.ToInt32(D2[1]) < Convert.ToInt32(D1[1]))
                    return false;
                else if (Convert.ToInt32(D2[1]) == Convert.ToInt32(D1[1]))//اگر های ماه ها مساوی بود باید روز بررسی شود که در زیر به آن پرداخته شده
                    if (Convert.ToInt32(D2[2]) < Convert.ToInt32(D1[2]))
                        return false;
            }
            return true;
        }
        /// <summary>
        /// Checks each work-history row in order and writes its day count into the total-days
        /// column. It stops at the first row with a null, empty or invalid date, or an end before
        /// the begin, sets that row's total to "0" and returns false, so later rows are not
        /// recalculated. An empty grid returns true.
        /// </summary>
        bool Check_DG_SavabegKary_TarafHesab()
        {
            try
            {
                GlobalVars.Update_Action = "cancel";

                // The loop below would also handle zero rows; this early return just skips it.
                if (DG_SavabegKary_TarafHesab.Rows.Count <= 0) return true;
                for (int i = 0; i < DG_SavabegKary_TarafHesab.Rows.Count; i++)
                {
                    if (DG_SavabegKary_TarafHesab["SavabegKary_Begin_Date_TarafHesab", i].Value == null ||
                        DG_SavabegKary_TarafHesab["SavabegKary_End_Date_TarafHesab", i].Value == null)
                        {
                        DG_SavabegKary_TarafHesab["SavabegKary_Totall_Days_TarafHesab", i].Value = "0";
                        return false;
                        }
                    // Only a null or empty value is rejected here. Whitespace-only text passes and
                    // is then caught by the Shamsi check after trimming.
                    if (DG_SavabegKary_TarafHesab["SavabegKary_Begin_Date_TarafHesab", i].Value.ToString() == string.Empty ||
                        DG_SavabegKary_TarafHesab["SavabegKary_End_Date_TarafHesab", i].Value.ToString() == string.Empty)
                    {
                        DG_SavabegKary_TarafHesab["SavabegKary_Totall_Days_TarafHesab", i].Value = "0";
                        return false;
                    }

                    if (!Tarikh_Shamsi.Check_Date(DG_SavabegKary_TarafHesab["SavabegKary_Begin_Date_TarafHesab", i].Value.ToString().Trim()))
                    {
                        DG_SavabegKary_TarafHesab["SavabegKary_Totall_Days_TarafHesab", i].Value = "0";
                        return false;
                    }
                    if (!Tarikh_Shamsi.Check_Date(DG_SavabegKary_TarafHesab["SavabegKary_End_Date_TarafHesab", i].Value.ToString().Trim()))
                    {
                        DG_SavabegKary_TarafHesab["SavabegKary_Totall_Days_TarafHesab", i].Value = "0";
                        return false;
                    }
                    // The split parts are kept in the form fields Savabegh_Begin_Date and
                    // Savabegh_End_Date and are overwritten on each row. Only the begin text is
                    // trimmed before splitting.
                    Savabegh_Begin_Date = DG_SavabegKary_TarafHesab["SavabegKary_Begin_Date_TarafHesab", i].Value.ToString().Trim().Split(new char[] { '/' });
                    Savabegh_End_Date = DG_SavabegKary_TarafHesab["SavabegKary_End_Date_TarafHesab", i].Value.ToString().Split(new char[] { '/' });

                    // Only this failure shows a message; the earlier failures return silently.
                    if (!Check_Date_IS_Lower_Or_No(DG_SavabegKary_TarafHesab["SavabegKary_Begin_Date_TarafHesab", i].Value.ToString().Trim(),
                        DG_SavabegKary_TarafHesab["SavabegKary_End_Date_TarafHesab", i].Value.ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تاریخ پایان سوابق نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        DG_SavabegKary_TarafHesab["SavabegKary_Totall_Days_TarafHesab", i].Value = "0";
                        return false;
                    }

                        // The day count comes from converting both split Shamsi dates through the
                        // Persian calendar, after the Shamsi checks above have passed.
                        System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
                        // Example: begin 1400/01/01 and end 1400/02/01. The first Persian month
                        // has 31 days, so the difference is 31. Both times are midnight, so
                        // TotalDays is a whole number.
                        double dateDiff = (pc.ToDateTime(int.Parse(Savabegh_End_Date[0]), int.Parse(Savabegh_End_Date[1]), int.Parse(Savabegh_End_Date[2]), 0, 0, 0, 0) - pc.ToDateTime(int.Parse(Savabegh_Begin_Date[0]), int.Parse(Savabegh_Begin_Date[1]), int.Parse(Savabegh_Begin_Date[2]), 0, 0, 0, 0)).TotalDays;
                    DG_SavabegKary_TarafHesab["SavabegKary_Totall_Days_TarafHesab", i].Value = dateDiff.ToString();
                }
                return true;
            }
            catch (Exception exception)
            {
                
                // Whatever row failed, the catch writes "0" into the total of row 0 and then shows
                // the exception text.
                DG_SavabegKary_TarafHesab["SavabegKary_Totall_Days_TarafHesab", 0].Value = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Acts only when the current row's delete-column cell is selected, and header clicks
        /// (RowIndex &lt; 0) are ignored. Deletion goes ahead when the message box returns
        /// DialogResult.No.
        /// </summary>
        private void DG_SavabegKary_TarafHesab_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (DG_SavabegKary_TarafHesab.Rows.Count <= 0 || e.RowIndex < 0) return;
                if (DG_SavabegKary_TarafHesab["clmDel_Savabeg", DG_SavabegKary_TarafHesab.CurrentRow.Index].Selected)
                {
                    DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "سابقه مورد نظر حذف می شود، " +
                    "آیا مطمئن هستید ؟", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (Result == DialogResult.No)
                    {
                        GlobalVars.Update_Action = "cancel";
                        // A nonzero id means the row came from the database. The id is assigned to
                        // Savabeg_TarafHesb_class before Delete is called, because Delete takes
                        // the id from there. A non-numeric id makes long.Parse throw, and the
                        // catch shows the error.
                        if (long.Parse(DG_SavabegKary_TarafHesab["Id_Tbl_SavabegKary_TarafHesab", DG_SavabegKary_TarafHesab.CurrentRow.Index].Value.ToString()) != 0)
                        {
                            Savabeg_TarafHesb_class._Id_Tbl_SavabegKary_TarafHesab =
                                long.Parse(DG_SavabegKary_TarafHesab["Id_Tbl_SavabegKary_TarafHesab", DG_SavabegKary_TarafHesab.CurrentRow.Index].Value.ToString());
                            Savabeg_TarafHesb_class.Delete();
                        }

                        // The row is removed from the grid whether or not a database delete ran.
                        DataGridViewRow row = DG_SavabegKary_TarafHesab.Rows[DG_SavabegKary_TarafHesab.CurrentRow.Index];
                        this.DG_SavabegKary_TarafHesab.Rows.Remove(row);
                    }
                }
            }
            catch (Exception exception)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Leaving a row recalculates all totals; the boolean result is not used for anything else.
        /// </summary>
        private void DG_SavabegKary_TarafHesab_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!Check_DG_SavabegKary_TarafHesab())
            { return; }
            
        }
        #region شعبه بازاریاب و پخش کننده               

        /// <summary>
        /// Checks the name, manager and address in that order and focuses the first empty one. It
        /// then adds a row when dgBranch is enabled, or overwrites the current row when it is
        /// disabled (edit mode). On success it clears the editor and re-enables the grid, which
        /// returns it to add mode.
        /// </summary>
        private void btnSave_Branch_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtName_Branch.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام شعبه وارد نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtName_Branch.Focus();
                    return;
                }
                if (txtName_responsible.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مسئول شعبه وارد نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtName_responsible.Focus();
                    return;
                }
                if (txtAddress_Branch.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".آدرس شعبه وارد نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtAddress_Branch.Focus();
                    return;
                }
                if (cmbOstan_Branch.ValueMember == null && cmbOstan_Branch.ValueMember == "" && cmbOstan_Branch.Text.Trim() == "") return;
                if (dgBranch.Enabled)
                {
                    // Hidden rows are deleted branches, so only visible rows count as duplicates.
                    // Comparisons are exact and case-sensitive against the trimmed input.
                    for (int i = 0; i < dgBranch.Rows.Count; i++)
                    {
                        if (dgBranch.Rows[i].Visible)
                        {
                            if (dgBranch["Name_Branch", i].Value.ToString() == txtName_Branch.Text.Trim())
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام شعبه تکراری وارد شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                txtName_Branch.Focus();
                                return;
                            }
                            if (dgBranch["Address_Branch", i].Value.ToString() == txtAddress_Branch.Text.Trim())
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".آدرس شعبه تکراری وارد شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                txtName_Branch.Focus();
                                return;
                            }
                        }
                    }
                    // The fifteen values follow the grid's column order. The two state flags are
                    // stored as the strings "True"/"False", and the trailing "0" is the id of a
                    // branch not yet stored. SelectedValue.ToString throws if no province or city
                    // is selected, and the catch shows that error.
                    dgBranch.Rows.Add(
                    txtName_Branch.Text.Trim(),
                    txtName_responsible.Text.Trim(),
                    rdo_State_Branch_Active.Checked.ToString(),
                    rdo_State_Branch_DeActive.Checked.ToString(),
                    txtFax_Branch.Text.Trim(),
                    txtEmail_Branch.Text.Trim(),
                    cmbOstan_Branch.SelectedValue.ToString(),
                    cmbShahr_Ostan_Branch.SelectedValue.ToString(),
                    txtCodePosti_Branch.Text.Trim(),
                    txtTell_Branch.Text.Trim(),
                    txtAddress_Branch.Text.Trim(),
                    txtLocation_Branch.Text.Trim(),
                    pictureDel.Image,
                    "0");
                }
                else if (!dgBranch.Enabled)
                {
                    // The same duplicate checks as in add mode, except that a match on the row
                    // being edited (CurrentRow) is allowed.
                    for (int i = 0; i < dgBranch.Rows.Count; i++)
                    {
                        if (dgBranch.Rows[i].Visible)
                        {
                            if (dgBranch["Name_Branch", i].Value.ToString() == txtName_Branch.Text.Trim())
                                if (i != dgBranch.CurrentRow.Index)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام شعبه تکراری وارد شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    txtName_Branch.Focus();
                                    return;
                                }

                            if (dgBranch["Address_Branch", i].Value.ToString() == txtAddress_Branch.Text.Trim())
                                if (i != dgBranch.CurrentRow.Index)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".آدرس شعبه تکراری وارد شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    txtName_Branch.Focus();
                                    return;
                                }
                        }
                    }
                    dgBranch["Name_Branch", dgBranch.CurrentRow.Index].Value = txtName_Branch.Text.Trim();
                    dgBranch["Name_responsible", dgBranch.CurrentRow.Index].Value = txtName_responsible.Text.Trim();
                    // Edit mode stores the flags as bools, while new rows store strings. Both read
                    // back correctly because the cell-click handler applies Convert.ToBoolean to
                    // ToString(), which gives "True"/"False" either way.
                    dgBranch["State_Branch_Active", dgBranch.CurrentRow.Index].Value = rdo_State_Branch_Active.Checked;
                    dgBranch["State_Branch_DeActive", dgBranch.CurrentRow.Index].Value = rdo_State_Branch_DeActive.Checked;
                    dgBranch["Fax_Branch", dgBranch.CurrentRow.Index].Value = txtFax_Branch.Text.Trim();
                    dgBranch["Email_Branch", dgBranch.CurrentRow.Index].Value = txtEmail_Branch.Text.Trim();
                    dgBranch["Ostan_Branch", dgBranch.CurrentRow.Index].Value = cmbOstan_Branch.SelectedValue.ToString();
                    dgBranch["Shahr_Ostan_Branch", dgBranch.CurrentRow.Index].Value = cmbShahr_Ostan_Branch.SelectedValue.ToString();
                    dgBranch["CodePosti_Branch", dgBranch.CurrentRow.Index].Value = txtCodePosti_Branch.Text.Trim();
                    dgBranch["Tell_Branch", dgBranch.CurrentRow.Index].Value = txtTell_Branch.Text.Trim();
                    dgBranch["Address_Branch", dgBranch.CurrentRow.Index].Value = txtAddress_Branch.Text.Trim();
                    dgBranch["Location_Branch", dgBranch.CurrentRow.Index].Value = txtLocation_Branch.Text.Trim();
                }
                // The province and city combos are not reset, so the next branch starts with the
                // same selections. The active radio is checked by default.
                txtName_Branch.Text = "";
                txtName_responsible.Text = "";
                rdo_State_Branch_Active.Checked = true;
                rdo_State_Branch_DeActive.Checked = false;
                txtFax_Branch.Text = "";
                txtEmail_Branch.Text = "";
                txtCodePosti_Branch.Text = "";
                txtTell_Branch.Text = "";
                txtAddress_Branch.Text = "";
                txtLocation_Branch.Text = "";
                dgBranch.Enabled = true;

            }
            catch (Exception exception)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// A click on the delete column asks for confirmation. Any other cell loads that row into
        /// the editor and disables the grid, so the next save edits this row instead of adding one.
        /// </summary>
        private void dgBranch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgBranch.Rows.Count <= 0 || e.RowIndex < 0) return;
                if (dgBranch["clmDel_Branch", dgBranch.CurrentRow.Index].Selected)
                {
                    DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "شعبه مورد نظر حذف می شود، " +
                    "آیا مطمئن هستید ؟", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (Result == DialogResult.No)
                    {
                        // The branch id is parsed to long and turned back into text before being
                        // joined into the query, so only digits are added to the SQL. A new row's
                        // id "0" goes through the same query.
                        dtSearch = Tarafhesab_class.select
                           (@"select Date_Defenition,Name_TarafHesab from tbl_ToVisit_Branch_Per_Partner_Daily
                            inner join tbl_Bzy on tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Bzy=tbl_Bzy.ID_tbl_Bzy
                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                            where ID_tbl_Partner_Branch=" + long.Parse(dgBranch["ID_tbl_Partner_Branch", dgBranch.CurrentRow.Index].Value.ToString()).ToString());
                        // If any daily visit route uses this branch, the first result's date and
                        // party name are shown and the delete is refused.
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به حذف شعبه انتخاب شده نمی باشید. در مسیرهای ویزیت به تاریخ " +
                        dtSearch.Rows[0]["Date_Defenition"].ToString() + " برای بازاریاب " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() +
                        " استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // The row is hidden, not removed, so it stays in the grid with its id
                        // while the duplicate checks and later edits skip it.
                        dgBranch.Rows[dgBranch.CurrentRow.Index].Visible = false;
                    }
                }
                else
                {
                    // Disabling the grid is the edit-mode flag read by btnSave_Branch_Click, and
                    // it also blocks selecting another row until the save.
                    dgBranch.Enabled = false;
                    txtName_Branch.Text = dgBranch["Name_Branch", dgBranch.CurrentRow.Index].Value.ToString();
                    txtName_responsible.Text = dgBranch["Name_responsible", dgBranch.CurrentRow.Index].Value.ToString();
                    rdo_State_Branch_Active.Checked = Convert.ToBoolean(dgBranch["State_Branch_Active", dgBranch.CurrentRow.Index].Value.ToString());
                    rdo_State_Branch_DeActive.Checked = Convert.ToBoolean(dgBranch["State_Branch_DeActive", dgBranch.CurrentRow.Index].Value.ToString());
                    txtFax_Branch.Text = dgBranch["Fax_Branch", dgBranch.CurrentRow.Index].Value.ToString();
                    txtEmail_Branch.Text = dgBranch["Email_Branch", dgBranch.CurrentRow.Index].Value.ToString();
                    // The stored province and city texts are parsed as int before being assigned
                    // as SelectedValue. A non-numeric value throws and is shown by the catch.
                    cmbOstan_Branch.SelectedValue =int.Parse( dgBranch["Ostan_Branch", dgBranch.CurrentRow.Index].Value.ToString());
                    cmbShahr_Ostan_Branch.SelectedValue = int.Parse(dgBranch["Shahr_Ostan_Branch", dgBranch.CurrentRow.Index].Value.ToString());
                    txtCodePosti_Branch.Text = dgBranch["CodePosti_Branch", dgBranch.CurrentRow.Index].Value.ToString();
                    txtTell_Branch.Text = dgBranch["Tell_Branch", dgBranch.CurrentRow.Index].Value.ToString();
                    txtAddress_Branch.Text = dgBranch["Address_Branch", dgBranch.CurrentRow.Index].Value.ToString();
                    txtLocation_Branch.Text = dgBranch["Location_Branch", dgBranch.CurrentRow.Index].Value.ToString();

                }

            }
            catch (Exception f)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, f.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        /// <summary>
        /// Escape closes the form. Ctrl+S and Ctrl+N call the save and new handlers directly, but
        /// only while their buttons are enabled.
        /// </summary>
        private void frmNew_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            // ModifierKeys must equal Control exactly, so Ctrl+Shift+S or Ctrl+Alt+S do nothing.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew.Enabled)
                btnNew_Click(null, null);
        }
    }
}
