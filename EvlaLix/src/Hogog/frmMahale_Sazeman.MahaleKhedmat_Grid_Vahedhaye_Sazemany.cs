/*
 * Manages two grids on this form: service locations (tbl_Mhl_Khdmt) and organizational units
 * (tbl_VSzman). A cell click on either grid first re-queries the row to confirm it still exists.
 * It then either deletes the row, refusing if a decree in tbl_Sdr_Hkm or a salary payment in
 * tbl_Pardakht_Hog uses it, or copies the row's fields into the edit controls and locks the grid
 * and its search box. For units, ID_tbl_VSzman1 is the mode flag: 0 means a new unit and any other
 * value means that unit is being edited. Load_dgVahedhaye_Sazemany resets this flag, reloads the
 * grid and proposes the next code; it runs after each save, cancel and account dialog. The shared
 * dtSearch table is overwritten by almost every query, so its contents only matter right after the
 * query that filled it.
 */
using DataLayer;
using FarsiMessageBox;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmMahale_Sazeman : Form
    {
        private void dgMahaleKhedmat_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            #region DoubleClick
            try
            {
                // Clicks on the header row arrive with RowIndex -1, and an empty grid has no
                // current row, so both cases leave before CurrentRow is read.
                if (dgMahaleKhedmat.Rows.Count <= 0 || e.RowIndex < 0)
                {
                    return;
                }
                // Re-reads the selected ID from the database because another form may have deleted
                // the record since the grid was loaded; an empty result stops the handler with a
                // warning.
                dtSearch = Mhl_Khdmt_Class.select("select ID_tbl_Mhl_Khdmt from tbl_Mhl_Khdmt where ID_tbl_Mhl_Khdmt=" + dgMahaleKhedmat["ID_tbl_Mhl_Khdmt", dgMahaleKhedmat.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".محل خدمت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #region حذف
                // The delete column is told apart from the other columns by whether its cell in
                // the current row is selected; a click on any other cell falls through to the edit
                // branch.
                if (dgMahaleKhedmat["clmDel1", dgMahaleKhedmat.CurrentRow.Index].Selected == true)
                {
                    DialogResult dlgRslt = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟"
                        , "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // The delete path continues only when the dialog returns DialogResult.No; any
                    // other result leaves the record untouched.
                    if (dlgRslt == DialogResult.No)
                    {
                        // Refuses deletion while a decree in tbl_Sdr_Hkm refers to this location.
                        // The join to tbl_TarafHesab supplies the account party's name, and only
                        // the first matching row is named in the message.
                        dtSearch = Mhl_Khdmt_Class.select(@"select N_Sdr_Hkm,Name_TarafHesab from tbl_Sdr_Hkm
                                                          inner join tbl_TarafHesab on tbl_Sdr_Hkm.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                          where ID_tbl_Mhl_Khdmt=" + dgMahaleKhedmat["ID_tbl_Mhl_Khdmt", dgMahaleKhedmat.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            string str = " محل خدمت انتخاب شده " + Environment.NewLine;
                            str += " در شماره حکم " + dtSearch.Rows[0]["N_Sdr_Hkm"] + Environment.NewLine;
                            str += " برای طرفحساب " + dtSearch.Rows[0]["Name_TarafHesab"] + Environment.NewLine;
                            str += " استفاده شده است. امکان حذف وجود ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // A second reference check, against salary payments; again only the first
                        // payment number found is shown.
                        dtSearch = Mhl_Khdmt_Class.select(@"select N_Pardakht_Hog from tbl_Pardakht_Hog
                                                          where ID_tbl_Mhl_Khdmt=" + dgMahaleKhedmat["ID_tbl_Mhl_Khdmt", dgMahaleKhedmat.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            string str = " محل خدمت انتخاب شده " + Environment.NewLine;
                            str += " در پرداخت حقوق به شماره " + dtSearch.Rows[0]["N_Pardakht_Hog"] + Environment.NewLine;
                            str += " استفاده شده است. امکان حذف وجود ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Deletes through Mhl_Khdmt_Class using the ID from the grid. The grid row
                        // is then removed directly rather than by reloading the grid, so the rest
                        // of the grid keeps its current contents.
                        Mhl_Khdmt_Class._ID_tbl_Mhl_Khdmt = int.Parse(dgMahaleKhedmat["ID_tbl_Mhl_Khdmt", dgMahaleKhedmat.CurrentRow.Index].Value.ToString());
                        Mhl_Khdmt_Class.Delete();
                        DataGridViewRow delete_row = dgMahaleKhedmat.Rows[dgMahaleKhedmat.CurrentRow.Index];
                        dgMahaleKhedmat.Rows.Remove(delete_row);
                    }
                }
                #endregion
                #region ویرایش
                else
                {
                    // Loads the full row for editing. The combo boxes are set by SelectedIndex
                    // from stored integers, so their item order must match the values saved in
                    // Typ_K, Typ_Hog_K and St_Mhl_Khdmt.
                    dtSearch = Mhl_Khdmt_Class.select("select * from tbl_Mhl_Khdmt where ID_tbl_Mhl_Khdmt=" + dgMahaleKhedmat["ID_tbl_Mhl_Khdmt", dgMahaleKhedmat.CurrentRow.Index].Value.ToString());
                    ID_tbl_Mhl_Khdmt1 = int.Parse(dtSearch.Rows[0]["ID_tbl_Mhl_Khdmt"].ToString());
                    txtNam_Mhl_Khdmt.Text = dtSearch.Rows[0]["Nam_Mhl_Khdmt"].ToString();
                    txtCod_Mhl_Khdmt.Text = dtSearch.Rows[0]["Cod_Mhl_Khdmt"].ToString();
                    txtNu_Mhl_Khdm.Text = dtSearch.Rows[0]["Nu_Mhl_Khdmt"].ToString();
                    cmbTyp_K.SelectedIndex = int.Parse(dtSearch.Rows[0]["Typ_K"].ToString());
                    cmbTyp_Hog_K.SelectedIndex = int.Parse(dtSearch.Rows[0]["Typ_Hog_K"].ToString());
                    txtRdifP_Mhl_Khdmt.Text = dtSearch.Rows[0]["RdifP_Mhl_Khdmt"].ToString();
                    txtNamK_Mhl_Khdmt.Text = dtSearch.Rows[0]["NamK_Mhl_Khdmt"].ToString();
                    txtNam_Sherkat_Mhl_Khdmt.Text = dtSearch.Rows[0]["Nam_Sherkat_Mhl_Khdmt"].ToString();
                    txtCode_Eg_Mel.Text = dtSearch.Rows[0]["Code_Eg_Mel"].ToString();
                    txtCodeP_Mhl_Khdmt.Text = dtSearch.Rows[0]["CodeP_Mhl_Khdmt"].ToString();
                    txtNuP_Mhl_Khdmt.Text = dtSearch.Rows[0]["NuP_Mhl_Khdmt"].ToString();
                    txtTel_Mhl_Khdmt.Text = dtSearch.Rows[0]["Tel_Mhl_Khdmt"].ToString();
                    txtAddres_Mhl_Khdmt.Text = dtSearch.Rows[0]["Addres_Mhl_Khdmt"].ToString();
                    cmbSt_Mhl_Khdmt.SelectedIndex = int.Parse(dtSearch.Rows[0]["St_Mhl_Khdmt"].ToString());
                    // Locking the grid and the search box keeps the current row, and therefore the
                    // record being edited, from changing until the form is reset.
                    dgMahaleKhedmat.Enabled = false;
                    txtSearch_MahaleKhedmat.Enabled = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            #endregion
        }
        private void txtSearch_MahaleKhedmat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A non-blank search runs a LIKE query on the name, with each single quote doubled
                // so it stays inside the N'...' literal. A blank or whitespace-only search calls
                // Load_dgMahaleKhedmat instead.
                if (txtSearch_MahaleKhedmat.Text.Trim() != "")
                {
                    dtMahaleKhedmat = Mhl_Khdmt_Class.select("select * from tbl_Mhl_Khdmt where Nam_Mhl_Khdmt like N'%" + txtSearch_MahaleKhedmat.Text.Trim().Replace("'", "''") + "%'");
                }
                else Load_dgMahaleKhedmat();
                // The grid is bound after either branch, so in the blank case it shows whatever
                // dtMahaleKhedmat holds after Load_dgMahaleKhedmat returns.
                dgMahaleKhedmat.DataSource = dtMahaleKhedmat;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void Load_dgVahedhaye_Sazemany()
        {
            // Proposes the next unit code as the current maximum plus one; for example, a maximum
            // of 107 gives 108. An empty table makes MAX return NULL, which reads as an empty
            // string, so the code starts at 100.
            dtSearch = VSzman_Class.select("select max(Cod_VSzman) as Last_Cod_KosMostr from tbl_VSzman");
            if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Cod_KosMostr"].ToString() == "")
                txtCod_VSzman.Text = "100";
            else
                txtCod_VSzman.Text = (long.Parse(dtSearch.Rows[0]["Last_Cod_KosMostr"].ToString()) + 1).ToString();

            // Loads the units newest first. The CASE turns Type_Rste_Drayi_VSzman values 0 to 18
            // into display labels in Type_Rste_Drayi_VSzman1; any other value gives NULL. The
            // numbering matches the SelectedIndex positions of cmbType_Rste_Drayi_VSzman.
            dtVahedhaye_Sazemany = VSzman_Class.select(@"select ID_tbl_VSzman,Nam_VSzman,Cod_VSzman,Type_Rste_Drayi_VSzman,
		                                               case when Type_Rste_Drayi_VSzman=0 then N'سایر'
		                                               when Type_Rste_Drayi_VSzman=1 then N'اداری مالی'
		                                               when Type_Rste_Drayi_VSzman=2 then N'آموزشی و فرهنگی'
		                                               when Type_Rste_Drayi_VSzman=3 then N'امور اجتماعی'
		                                               when Type_Rste_Drayi_VSzman=4 then N'فن آوری اطلاعات'
		                                               when Type_Rste_Drayi_VSzman=5 then N'بهداشت و درمان'
		                                               when Type_Rste_Drayi_VSzman=6 then N'فنی و مهندسی'
		                                               when Type_Rste_Drayi_VSzman=7 then N'خدمات'
		                                               when Type_Rste_Drayi_VSzman=8 then N'کشاورزی و محیط زیست'
		                                               when Type_Rste_Drayi_VSzman=9 then N'بازاریابی و فروش'
		                                               when Type_Rste_Drayi_VSzman=10 then N'حراست و نگهبانی'
		                                               when Type_Rste_Drayi_VSzman=11 then N'کارگری'
		                                               when Type_Rste_Drayi_VSzman=12 then N'ترابری'
		                                               when Type_Rste_Drayi_VSzman=13 then N'تولیدی'
		                                               when Type_Rste_Drayi_VSzman=14 then N'کنترل کیفی'
		                                               when Type_Rste_Drayi_VSzman=15 then N'تحقیقات'
		                                               when Type_Rste_Drayi_VSzman=16 then N'انبارداری'
		                                               when Type_Rste_Drayi_VSzman=17 then N'قضات'
		                                               when Type_Rste_Drayi_VSzman=18 then N'اعظاء هیئت علمی دانشگاهها و موسسات'
		                                               end Type_Rste_Drayi_VSzman1 
                                                       from tbl_VSzman order by ID_tbl_VSzman desc");
            dgVahedhaye_Sazemany.DataSource = dtVahedhaye_Sazemany;
            // Setting ID_tbl_VSzman1 to 0 puts the form back in new-unit mode, which both
            // Check_Valid_Values2 and the save handler test. btnHesab stays disabled until a unit
            // is opened for editing.
            ID_tbl_VSzman1 = 0;
            txtNam_VSzman.Text = "";
            txtNam_VSzman.Focus();
            cmbType_Rste_Drayi_VSzman.SelectedIndex = 0;
            txtSearch_Vahedhaye_Sazemany.Text = "";
            dgVahedhaye_Sazemany.Enabled = true;
            txtSearch_Vahedhaye_Sazemany.Enabled = true;
            btnHesab.Enabled = false;
        }
        /// <summary>
        /// Validates the unit fields before a save and shows a message for the first problem it
        /// finds. Both code and name must be non-blank. Edits also go through the concurrency and
        /// duplicate-name checks, while a new unit's name is checked in the save handler.
        /// </summary>
        private bool Check_Valid_Values2()
        {
            try
            {
                if (txtCod_VSzman.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".کد واحد سازمانی وارد نشده است", "هشدار", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtCod_VSzman.Focus();
                    return false;
                }
                if (txtNam_VSzman.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".نام واحد سازمانی وارد نشده است", "هشدار", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNam_VSzman.Focus();
                    return false;
                }
                if (ID_tbl_VSzman1 != 0)
                {
                    // Uses the Dt_Up, Tm_Up and ID_tbl_Users_Up snapshot that dt_Old_Update took
                    // when the row was opened for edit; a false result stops the save.
                    if (VSzman_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_VSzman1) == false)
                    {
                        return false;
                    }
                    // The duplicate-name query runs only when the typed name differs from the name
                    // in the grid's current row, so saving an unchanged name never fails on its
                    // own record.
                    if (dgVahedhaye_Sazemany["Nam_VSzman", dgVahedhaye_Sazemany.CurrentRow.Index].Value.ToString() != txtNam_VSzman.Text.Trim())
                    {
                        dtSearch = VSzman_Class.select("select * from tbl_VSzman where Nam_VSzman=N'" + txtNam_VSzman.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // More than one row with this name is always a duplicate. A single
                            // match is a duplicate only if its ID differs from the grid row being
                            // edited.
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                MsgBox.ShowMessage(0, ".نام واحد سازمانی تکراری می باشد", "هشدار", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_VSzman"].ToString()) != int.Parse(dgVahedhaye_Sazemany["ID_tbl_VSzman", dgVahedhaye_Sazemany.CurrentRow.Index].Value.ToString()))
                            {
                                dtSearch.Dispose();
                                MsgBox.ShowMessage(0, ".نام واحد سازمانی تکراری می باشد", "هشدار", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Any exception, such as a grid without a current row, is shown to the user and
                // counts as failed validation.
                return false;
            }
        }
        private void btnSave_Vahedhaye_Sazemany_Click(object sender, EventArgs e)
        {
            try
            {
                if (Check_Valid_Values2() == false) return;

                // Insert path: the name must not already exist in tbl_VSzman, whatever the ID.
                if (ID_tbl_VSzman1 == 0)
                {
                    dtSearch = VSzman_Class.select("select * from tbl_VSzman where Nam_VSzman=N'" + txtNam_VSzman.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".نام واحد سازمانی تکراری می باشد", "هشدار", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dtSearch.Dispose();
                        return;
                    }
                    // Loops until the code in txtCod_VSzman is unused. Each clash adds 1 to the
                    // typed code, so 105 taken gives 106, which is then checked again. The max
                    // query only decides whether to restart at 100 when the table has no codes.
                    int chck_cod = 1;
                    while (chck_cod == 1)
                    {
                        dtSearch = VSzman_Class.select("select * from tbl_VSzman where Cod_VSzman=N'" + txtCod_VSzman.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            chck_cod = 1;
                            dtSearch = VSzman_Class.select("select max(Cod_VSzman) as Last_Cod_KosMostr from tbl_VSzman");
                            if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Cod_KosMostr"].ToString() == "")
                                txtCod_VSzman.Text = "100";
                            else
                                txtCod_VSzman.Text = (long.Parse(txtCod_VSzman.Text) + 1).ToString();
                        }
                        else chck_cod = 0;
                    }
                    VSzman_Class._Nam_VSzman = txtNam_VSzman.Text.Trim();
                    // int.Parse throws on a non-numeric code; the exception is caught below and
                    // its message shown, so nothing is inserted.
                    VSzman_Class._Cod_VSzman = int.Parse(txtCod_VSzman.Text.Trim());
                    VSzman_Class._Type_Rste_Drayi_VSzman = cmbType_Rste_Drayi_VSzman.SelectedIndex;
                    // After the insert a log entry records the unit's name and final code, and the
                    // reload returns the form to new-unit mode with a fresh proposed code.
                    VSzman_Class.Insert();
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف واحد سازمانی*" + Environment.NewLine;
                    log_class._Log_Description += "نام واحد سازمانی : " + txtNam_VSzman.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد : " + txtCod_VSzman.Text.Trim();
                    log_class._Form_Name = "فرم تعریف واحد سازمانی";
                    log_class.insert();
                    Load_dgVahedhaye_Sazemany();
                }
                else if (ID_tbl_VSzman1 != 0)
                {
                    // The update takes its ID from the grid's current row. The grid is disabled
                    // during edits, so this should still be the row loaded into ID_tbl_VSzman1.
                    VSzman_Class._ID_tbl_VSzman = int.Parse(dgVahedhaye_Sazemany["ID_tbl_VSzman", dgVahedhaye_Sazemany.CurrentRow.Index].Value.ToString());
                    VSzman_Class._Nam_VSzman = txtNam_VSzman.Text.Trim();
                    VSzman_Class._Cod_VSzman = int.Parse(txtCod_VSzman.Text.Trim());
                    VSzman_Class._Type_Rste_Drayi_VSzman = cmbType_Rste_Drayi_VSzman.SelectedIndex;
                    VSzman_Class.Update();
                    // Records the edit time as a Shamsi date plus an HH:mm:ss time. Update_LastUp
                    // stores these under ID_tbl_VSzman1; this is the value a later
                    // Chek_AllReady_Updated call compares with its snapshot.
                    VSzman_Class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    VSzman_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    VSzman_Class._ID_tbl_VSzman = ID_tbl_VSzman1;
                    VSzman_Class.Update_LastUp();
                    // The edit log records only the new name, not the code.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش اطلاعات واحد سازمانی*" + Environment.NewLine;
                    log_class._Log_Description += "نام واحد سازمانی : " + txtNam_VSzman.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف واحد سازمانی";
                    log_class.insert();
                    Load_dgVahedhaye_Sazemany();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnCancel_Vahedhaye_Sazemany_Click(object sender, EventArgs e)
        {
            Load_dgVahedhaye_Sazemany();
        }
        private void btnHesab_Click(object sender, EventArgs e)
        {
            // Runs only while a unit is open for edit; ID_tbl_VSzman1 is 0 in new-unit mode.
            if (ID_tbl_VSzman1 == 0 || dgVahedhaye_Sazemany.Rows.Count <= 0)
                return;
            // Opens the unit's account dialog modally. The reload afterwards resets the form to
            // new-unit mode, which ends the edit in progress.
            frm_Hesab_Sarfasl_Vahed_Sazemany hesab_ = new frm_Hesab_Sarfasl_Vahed_Sazemany(ID_tbl_VSzman1);
            hesab_.ShowDialog();
            Load_dgVahedhaye_Sazemany();
        }
        private void dgVahedhaye_Sazemany_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Writes a 1-based running number into the first column each time a cell is formatted,
            // so row index 0 shows 1. Because it writes the cell value, the numbers follow the
            // displayed order after sorting or row removal.
            dgVahedhaye_Sazemany.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        private void dgVahedhaye_Sazemany_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            #region dbl
            try
            {
                if (dgVahedhaye_Sazemany.Rows.Count <= 0 || e.RowIndex < 0)
                {
                    return;
                }

                // Same existence check as for service locations, so a unit deleted elsewhere
                // cannot be deleted or edited again from this grid.
                dtSearch = VSzman_Class.select(@"select ID_tbl_VSzman from tbl_VSzman where ID_tbl_VSzman="
                    + dgVahedhaye_Sazemany["ID_tbl_VSzman", dgVahedhaye_Sazemany.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".واحد سازمانی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #region حذف
                if (dgVahedhaye_Sazemany["clmDel2", dgVahedhaye_Sazemany.CurrentRow.Index].Selected == true)
                {
                    DialogResult dlgRslt = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟"
                        , "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // As in the location grid, deletion proceeds only on DialogResult.No and is
                    // blocked by any decree or salary payment that refers to the unit.
                    if (dlgRslt == DialogResult.No)
                    {
                        dtSearch = VSzman_Class.select(@"select N_Sdr_Hkm,Name_TarafHesab from tbl_Sdr_Hkm
                                                          inner join tbl_TarafHesab on tbl_Sdr_Hkm.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                          where ID_tbl_VSzman=" + dgVahedhaye_Sazemany["ID_tbl_VSzman", dgVahedhaye_Sazemany.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            string str = " واحد سازمانی انتخاب شده " + Environment.NewLine;
                            str += " در شماره حکم " + dtSearch.Rows[0]["N_Sdr_Hkm"] + Environment.NewLine;
                            str += " برای طرفحساب " + dtSearch.Rows[0]["Name_TarafHesab"] + Environment.NewLine;
                            str += " استفاده شده است. امکان حذف وجود ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        dtSearch = VSzman_Class.select(@"select N_Pardakht_Hog from tbl_Pardakht_Hog
                                                          where ID_tbl_VSzman=" + dgVahedhaye_Sazemany["ID_tbl_VSzman", dgVahedhaye_Sazemany.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            string str = " واحد سازمانی انتخاب شده " + Environment.NewLine;
                            str += " در پرداخت حقوق به شماره " + dtSearch.Rows[0]["N_Pardakht_Hog"] + Environment.NewLine;
                            str += " استفاده شده است. امکان حذف وجود ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        VSzman_Class._ID_tbl_VSzman = int.Parse(dgVahedhaye_Sazemany["ID_tbl_VSzman", dgVahedhaye_Sazemany.CurrentRow.Index].Value.ToString());
                        VSzman_Class.Delete();
                        DataGridViewRow delete_row = dgVahedhaye_Sazemany.Rows[dgVahedhaye_Sazemany.CurrentRow.Index];
                        dgVahedhaye_Sazemany.Rows.Remove(delete_row);
                    }
                }
                #endregion
                #region ویرایش
                else
                {
                    // Keeps the unit's last-update stamp from before editing in dt_Old_Update;
                    // Check_Valid_Values2 passes it to Chek_AllReady_Updated at save time.
                    dt_Old_Update = VSzman_Class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_VSzman where ID_tbl_VSzman="
                        + dgVahedhaye_Sazemany["ID_tbl_VSzman", dgVahedhaye_Sazemany.CurrentRow.Index].Value.ToString());
                    dtSearch = VSzman_Class.select(@"select ID_tbl_VSzman,Nam_VSzman,Cod_VSzman,Type_Rste_Drayi_VSzman from tbl_VSzman where ID_tbl_VSzman="
                        + dgVahedhaye_Sazemany["ID_tbl_VSzman", dgVahedhaye_Sazemany.CurrentRow.Index].Value.ToString());
                    // ID_tbl_VSzman1 becomes non-zero here, switching save to update mode and
                    // enabling btnHesab for this unit.
                    ID_tbl_VSzman1 = int.Parse(dtSearch.Rows[0]["ID_tbl_VSzman"].ToString());
                    txtNam_VSzman.Text = dtSearch.Rows[0]["Nam_VSzman"].ToString();
                    txtCod_VSzman.Text = dtSearch.Rows[0]["Cod_VSzman"].ToString();
                    cmbType_Rste_Drayi_VSzman.SelectedIndex = int.Parse(dtSearch.Rows[0]["Type_Rste_Drayi_VSzman"].ToString());
                    btnHesab.Enabled = true;
                    dgVahedhaye_Sazemany.Enabled = false;
                    txtSearch_Vahedhaye_Sazemany.Enabled = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            #endregion
        }
    }
}
