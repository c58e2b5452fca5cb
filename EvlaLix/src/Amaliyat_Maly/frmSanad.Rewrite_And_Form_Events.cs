/*
 * Writes an edited accounting document back to the rows held in dtOld_S1 and dtOld_files_S1. It
 * also wires the form's keyboard shortcuts, close handling, tooltips and header-field events.
 * FormClosing uses Call_From_Page, GlobalVars.Update_Action and the document's type and status to
 * decide whether to ask about saving. Discarding an edit calls Rewrite_Sanad, while an unsaved
 * opening document reached from frmAmaliyat_AvalDore is deleted instead. The number combo and its
 * search dialog pass the selected id through GlobalVars.Global_ID_tbl_S1, reload the form and set
 * Update_Action to "cancel", the state FormClosing treats as an open, unsaved edit.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using FarsiMessageBox;
using ClassLayer;
using DorlaRex;
using System.Linq;
using System.Drawing;
using Microsoft.Win32;
using System.Security.Policy;
using EvlaLix.Search_Select;
using EvlaLix.SarFasl;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad : Form
    {
        /// <summary>
        /// نوشتن سند در حالت ویرایش
        /// </summary>
        /// <returns></returns>
        private bool Rewrite_Sanad()
        {
            // Writes the header row, every detail row held in dtOld_S1 and the attachment rows in
            // dtOld_files_S1 back to the database, then returns true. It returns false when the
            // pre-save check refuses or any step throws, after showing the error. Arr_Moein_Rows
            // and Arr_Tafsil_Rows supply the account names and must be indexed in step with
            // dtOld_S1's rows.
            try
            {
                Cursor = Cursors.WaitCursor;

                // The cursor is reset by hand on each exit path because there is no finally block.
                if (!Check_Values_To_Save_When_ExitFrom_This_Page())
                {
                    Cursor = Cursors.Default;
                    return false;
                }

                //----------------------------------------------------------------------------------------------------------------------
                s1_class._Date_S1 = dtOld_S1.Rows[0]["Date_S1"].ToString();
                s1_class._Time_S1 = dtOld_S1.Rows[0]["Time_S1"].ToString();
                s1_class._Desc_S1 = dtOld_S1.Rows[0]["Desc_S1"].ToString();
                s1_class._J_S1 = Convert.ToDouble(dtOld_S1.Rows[0]["J_S1"].ToString());
                s1_class._ID_tbl_Users = int.Parse(dtOld_S1.Rows[0]["ID_tbl_Users"].ToString());
                s1_class._ID_tbl_S1 = long.Parse(dtOld_S1.Rows[0]["ID_tbl_S1"].ToString());
                s1_class.Update();

                // A second update stamps the current Shamsi date and a 24-hour HH:mm:ss time as
                // last-modified, and _ID_tbl_S1 is assigned again so Update_LastUp targets the
                // same header row.
                s1_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                s1_class._ID_tbl_S1 = long.Parse(dtOld_S1.Rows[0]["ID_tbl_S1"].ToString());
                s1_class.Update_LastUp();

                // For each old detail row, a lookup checks whether its ID_tbl_S2 still exists;
                // missing rows go down the insert path and surviving rows are overwritten in
                // place.
                for (int i = 0; i < dtOld_S1.Rows.Count; i++)
                {
                    dtSearch = s1_class.select("select ID_tbl_S2 from tbl_S2 where ID_tbl_S2=" + dtOld_S1.Rows[i]["ID_tbl_S2"].ToString());
                    if (dtSearch.Rows.Count <= 0) //----------------------------------------------------------------- اگر ردیفي از اسد حذف شده باشد نياز به اختصاص کد جديد براي ايجاد مجدد ان است
                    {                           
                        s2_class._Code_HsMt_S2 = dtOld_S1.Rows[i]["Code_HsMt_S2"].ToString();
                        s2_class._Name_HsMt_S2 = Arr_Moein_Rows[i];
                        s2_class._Code_Hst_S2 = dtOld_S1.Rows[i]["Code_Hst_S2"].ToString();
                        s2_class._Name_Hst_S2 = Arr_Tafsil_Rows[i];
                        s2_class._Code_HsKt_S2 = dtOld_S1.Rows[i]["Code_HsKt_S2"].ToString();
                        s2_class._Code_HsGt_S2 = dtOld_S1.Rows[i]["Code_HsGt_S2"].ToString();
                        // The Tafsir_Pazir flag is read from tbl_Sarfasl at restore time, and
                        // quotes in the code are doubled for the SQL literal; if no tbl_Sarfasl
                        // row matches, Rows[0] throws and the whole restore returns false.
                        dtSearch = s1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtOld_S1.Rows[i]["Code_HsMt_S2"].ToString().Replace("'", "''") + "'");
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString())) //---------------------------اگر کد حسابداري تافسيل پذير نباشد بايد اطلاعات تفصيل پاک شود        
                        {
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_Hst_S2 = "";
                            // The row is then linked to the tbl_Sarfasl account itself instead of
                            // the stored self-account table and id.
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 = dtOld_S1.Rows[i]["Name_tbl_Self_Hesab_S2"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtOld_S1.Rows[i]["ID_tbl_Self_Hesab_S2"].ToString());
                        }
                        s2_class._Desc_S2 = dtOld_S1.Rows[i]["Desc_S2"].ToString();
                        s2_class._Bedehkar_S2 = Convert.ToDouble(dtOld_S1.Rows[i]["Bedehkar_S2"].ToString());
                        s2_class._Bestankar_S2 = Convert.ToDouble(dtOld_S1.Rows[i]["Bestankar_S2"].ToString());
                        s2_class._ID_tbl_Arz1 = int.Parse(dtOld_S1.Rows[i]["ID_tbl_Arz1"].ToString());
                        s2_class._Mbg_Arz1 = Convert.ToDouble(dtOld_S1.Rows[i]["Mbg_Arz1"].ToString());
                        s2_class._Tmbg = Convert.ToDouble(dtOld_S1.Rows[i]["Tmbg"].ToString());
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(dtOld_S1.Rows[i]["ID_tbl_Arz_Mabna"].ToString());
                        s2_class._Mbg_Arz_Mabna = Convert.ToDouble(dtOld_S1.Rows[i]["Mbg_Arz_Mabna"].ToString());
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(dtOld_S1.Rows[i]["Mbg_Arz_Riyal"].ToString());
                        s2_class._ID_tbl_S1 = long.Parse(dtOld_S1.Rows[i]["ID_tbl_S1"].ToString());
                        s2_class._Create_By_Frm_P_s2 = dtOld_S1.Rows[i]["Create_By_Frm_P_s2"].ToString();
                        s2_class._Created_By_Tb_N_S2 = dtOld_S1.Rows[i]["Created_By_Tb_N_S2"].ToString();
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtOld_S1.Rows[i]["Created_By_Tb_I_S2"].ToString());
                        s2_class.Insert();
                    }
                    else
                    {
                        s2_class._Code_HsMt_S2 = dtOld_S1.Rows[i]["Code_HsMt_S2"].ToString();
                        s2_class._Name_HsMt_S2 = Arr_Moein_Rows[i];
                        s2_class._Code_Hst_S2 = dtOld_S1.Rows[i]["Code_Hst_S2"].ToString();
                        s2_class._Name_Hst_S2 = Arr_Tafsil_Rows[i];
                        s2_class._Code_HsKt_S2 = dtOld_S1.Rows[i]["Code_HsKt_S2"].ToString();
                        s2_class._Code_HsGt_S2 = dtOld_S1.Rows[i]["Code_HsGt_S2"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = dtOld_S1.Rows[i]["Name_tbl_Self_Hesab_S2"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtOld_S1.Rows[i]["ID_tbl_Self_Hesab_S2"].ToString());
                        s2_class._Desc_S2 = dtOld_S1.Rows[i]["Desc_S2"].ToString();
                        s2_class._Bedehkar_S2 = Convert.ToDouble(dtOld_S1.Rows[i]["Bedehkar_S2"].ToString());
                        s2_class._Bestankar_S2 = Convert.ToDouble(dtOld_S1.Rows[i]["Bestankar_S2"].ToString());
                        s2_class._ID_tbl_Arz1 = int.Parse(dtOld_S1.Rows[i]["ID_tbl_Arz1"].ToString());
                        s2_class._Mbg_Arz1 = Convert.ToDouble(dtOld_S1.Rows[i]["Mbg_Arz1"].ToString());
                        s2_class._Tmbg = Convert.ToDouble(dtOld_S1.Rows[i]["Tmbg"].ToString());
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(dtOld_S1.Rows[i]["ID_tbl_Arz_Mabna"].ToString());
                        s2_class._Mbg_Arz_Mabna = Convert.ToDouble(dtOld_S1.Rows[i]["Mbg_Arz_Mabna"].ToString());
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(dtOld_S1.Rows[i]["Mbg_Arz_Riyal"].ToString());
                        s2_class._ID_tbl_S1 = long.Parse(dtOld_S1.Rows[i]["ID_tbl_S1"].ToString());
                        s2_class._Create_By_Frm_P_s2 = dtOld_S1.Rows[i]["Create_By_Frm_P_s2"].ToString();
                        s2_class._Created_By_Tb_N_S2 = dtOld_S1.Rows[i]["Created_By_Tb_N_S2"].ToString();
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtOld_S1.Rows[i]["Created_By_Tb_I_S2"].ToString());
                        // Only the update path assigns ID_tbl_S2, which identifies the existing
                        // row that Update1 overwrites.
                        s2_class._ID_tbl_S2 = long.Parse(dtOld_S1.Rows[i]["ID_tbl_S2"].ToString());
                        s2_class.Update1();
                    }
                }
                //---------------------------------------------------
                //فايل هاي پيوست
                for (int j = 0; j < dtOld_files_S1.Rows.Count; j++)
                {
                    // Each attachment is written back by ID_tbl_Files_S1 through update2; unlike
                    // detail rows there is no existence check and no insert path, and a DBNull
                    // byte column would fail the cast and end in the catch.
                    files_S1_class._Desc_Files_S1 = dtOld_files_S1.Rows[j]["Desc_Files_S1"].ToString();
                    files_S1_class._Extention_Files_S1 = dtOld_files_S1.Rows[j]["Extention_Files_S1"].ToString();
                    files_S1_class._Byte_Files_S1 = (byte[])dtOld_files_S1.Rows[j]["Byte_Files_S1"];
                    files_S1_class._ID_tbl_Files_S1 = long.Parse(dtOld_files_S1.Rows[j]["ID_tbl_Files_S1"].ToString());
                    files_S1_class.update2();
                }
                //---------------------------------------------------
                Cursor = Cursors.Default;
                return true;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // Any failure, including parse errors on stored values, is shown and reported as
                // false, so FormClosing keeps the form open.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #region btn
        //************************************************************************************
        private void frmSanad_KeyDown(object sender, KeyEventArgs e)
        {
            // ModifierKeys is compared for equality, so a Ctrl shortcut fires only with Ctrl held
            // alone, and only when the matching button is enabled. Ctrl+S sits outside the else-if
            // chain, so the chain is still evaluated after a save. Escape is likewise tested on
            // its own.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew.Enabled)
                btnNew_Click(null, null);
            else if (e.KeyCode == Keys.F4 && btnDel.Enabled)
                btnDel_Click(null, null);
            else if (e.KeyCode == Keys.F8 && btnPeyvast.Enabled)
                btnPeyvast_Click(null, null);
            else if (e.KeyCode == Keys.F6 && btnInsert.Enabled)
                btnInsert_Click(null, null);
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.C && btnCopy.Enabled)
                btnCopy_Click(null, null);
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.V && btnPast.Enabled)
                btnPast_Click(null, null);
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.R && btnMortabet_Sanad.Enabled)
            {
                // Ctrl+R opens the related document only when the grid has rows and the current
                // row's Create_By_Frm_P_s2 cell is non-empty.
                if (DGS2.Rows.Count > 0)
                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value.ToString() != "")
                        btnMortabet_Sanad_Click(null, null);
            }
            else if (e.KeyCode == Keys.F10 && btnImport_Excel.Enabled)
                btnImport_Excel_Click(null, null);
            else if (e.KeyCode == Keys.F1)
            {
                // frmTreeView_Sarfasl is shown non-modally, so this form stays usable while it is
                // open.
                frmTreeView_Sarfasl frm = new frmTreeView_Sarfasl();
                frm.Show();
            }
            else if (e.KeyCode == Keys.F9 && btnInsert.Enabled)
                btnSoldalin_Click(null, null);
            // Closing runs FormClosing and its save prompt.
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Clears the shared Sarfasl name and code so the next reader of them starts empty, then
        /// releases the global and local tables. dtOld_files_S1 and dtSearch are disposed without
        /// null checks, so both must exist by then.
        /// </summary>
        private void frmSanad_FormClosed(object sender, FormClosedEventArgs e)
        {
            //تعریف متغیرهای سراسری
            GlobalVars.Global_Name_Hesab_Sarfasl = "";
            GlobalVars.Global_Code_Hesab_Sarfasl = "";

            if (GlobalVars.dtPeyvast_Factors != null)
            {
                GlobalVars.dtPeyvast_Factors.Dispose();
                GlobalVars.dtPeyvast_Factors.Clear();
            }
            dtOld_files_S1.Dispose();
            dtSearch.Dispose();
        }
        /// <summary>
        /// Decides whether closing needs a prompt. The checks run in order and the first match
        /// closes silently: the Close_Without_Update flag, a save already confirmed with a calling
        /// page, and an existing closing or profit-and-loss closing document in the current fiscal
        /// year. An exception is shown and the close proceeds, since e.Cancel stays false.
        /// </summary>
        private void frmSanad_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Close_This_Page_Without_Update == "Close_Without_Update")
                    return;

                //اگر سند افتتاحیه را از صفحه سند افتتاحیه باز کرده باشد بنا بر این جوان کاری نکند
                if (Call_From_Page == "frmAmaliyat_AvalDore" && GlobalVars.Update_Action == "ok")
                    return;

                // This covers any non-empty caller once Update_Action is "ok", including
                // frmAmaliyat_AvalDore handled just above.
                if (Call_From_Page != "" && GlobalVars.Update_Action == "ok")
                    return;
                //اگر سند اختتامیه ثبت شده باشد
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSanad");
                if (dtSearch.Rows.Count > 0)
                    return;

                //اگر سند بستن حساب های سود و زیان ثبت شده باشد
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSanad");
                if (dtSearch.Rows.Count > 0)
                    return;

                //اگر سند افتتاحیه نباشد
                if (_ID_tbl_S1 != 0 && GlobalVars.Update_Action == "cancel")
                {
                    // Permanent documents and both system closing types close without a prompt.
                    if (dtOld_S1.Rows[0]["Vazyat_S1"].ToString() == "دائم" || dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Bastan_HesabHaye_Sod_Zyany" || dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Ekhtetamye")
                        return;

                    // In any fiscal year with an id above 1, an opening document also closes
                    // without a prompt.
                    if (GlobalVars.Global_ID_tbl_SalMaly > 1 && dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Eftetahye")
                        return;

                    // The buttons are labelled cancel, no and yes in that order against
                    // YesNoCancel, so the handling is: Cancel saves, Yes keeps the form open, No
                    // discards the edit.
                    DialogResult result = MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                    if (result == DialogResult.Cancel)
                    {
                        // Saving goes through the normal button handler, which reports through
                        // Update_Action: "ok" lets the form close after resetting the id, the
                        // shared attachment table and the local tables, while "cancel" keeps it
                        // open.
                        btnSave_Click(null, null);
                        if (GlobalVars.Update_Action == "ok")
                        {
                            _ID_tbl_S1 = 0;
                            GlobalVars.dtPeyvast = null;
                            dtOld_files_S1.Dispose();
                            dtSearch.Dispose();
                        }
                        else if (GlobalVars.Update_Action == "cancel")
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (result == DialogResult.Yes)
                        e.Cancel = true;

                    else if (result == DialogResult.No)
                    {
                        //اگر سند افتتاحیه حساب حذف می شود

                        if (Call_From_Page == "frmAmaliyat_AvalDore" && GlobalVars.Update_Action == "cancel")
                        {
                            string Str_Msg = "،بدلیل اینکه سند افتتاحیه ثبت نهایی نشده است، حذف می گردد" + Environment.NewLine;
                            Str_Msg += "آیا ادامه می دهید ؟" + Environment.NewLine;

                            // The buttons here are labelled no then yes, so DialogResult.No is the
                            // confirming answer and runs Dell_Sanad_Eftetahiye; the other answer
                            // keeps the form open.
                            DialogResult result1 = MsgBox.ShowMessage(0, Str_Msg, "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            if (result1 == DialogResult.No)
                            {
                                GlobalVars.Update_Action = "cancel";
                                Dell_Sanad_Eftetahiye();
                            }
                            else
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        else
                        {
                            // Discarding an edit of an existing document writes the dtOld_S1 state
                            // back, and the form stays open if that returns false.
                            if (!Rewrite_Sanad())
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
                else if (_ID_tbl_S1 == 0 && DGS2.Rows.Count > 0)
                {
                    // A new document with grid rows gets the same prompt and save path; choosing
                    // No closes with no further write.
                    DialogResult result = MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                    if (result == DialogResult.Cancel)
                    {
                        btnSave_Click(null, null);
                        if (GlobalVars.Update_Action == "ok")
                        {
                            _ID_tbl_S1 = 0;
                            GlobalVars.dtPeyvast = null;
                            dtOld_files_S1.Dispose();
                            dtSearch.Dispose();

                        }
                        else if (GlobalVars.Update_Action == "cancel")
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (result == DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Each hover handler shows a Persian tooltip, and any shortcut named in the text matches a
        /// key handled in frmSanad_KeyDown.
        /// </summary>
        private void btnAdd_Row_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("اضافه کردن ردیف به سند", btnAdd_Row);
        }
        private void btnDel_Row_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("حذف کردن ردیف سند", btnDel_Row);
        }
        private void btnInsert_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("F6 اضافه کردن ردیف به سند بین ردیف ها", btnInsert);
        }
        private void btnCopy_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("Ctrl+C کپی(Copy) ردیف سند", btnCopy);
        }
        private void btnPast_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("Ctrl+V جایگذاری(Past) ردیف سند", btnPast);
        }
        private void chkCopy_Selected_Rows_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("کپی ردیف هایی از سند به اسناد دیگر ", chkCopy_Selected_Rows);
        }
        private void btnMortabet_Sanad_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("لینک به سند مربوطه Ctrl+R", btnMortabet_Sanad);
        }
        private void btnForward_s_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("سند بعدی", btnForward_s);
        }
        private void btnLast_S_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("آخرین سند", btnLast_S);
        }
        private void btnFirstS_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("اولین سند", btnFirstS);
        }
        private void btnBackward_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("سند قبلی", btnBackward);
        }
        private void btnImport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("وارد کردن ریز اسناد از فایل اکسل طبق نمونه فایل اکسل F10", btnImport_Excel);
        }
        private void btnShow_Arz_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("نمایش/عدم نمایش ستون های ارزی", btnShow_Arz);
        }
        private void btnSoldalin_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("تراز کردن سند F9", btnSoldalin);
        }

        #endregion

        #region cmb/txt

        /// <summary>
        /// Opening the dropdown shows a modal search dialog, gated by the itmSanad_Save_Edit
        /// permission. The current id reaches the dialog through GlobalVars.Global_ID_tbl_S1 and
        /// the chosen id comes back the same way; 0 means nothing was chosen.
        /// </summary>
        private void cmbNumber_S1_DropDown(object sender, EventArgs e)
        {
            DataRow drUserPermission = GlobalVars.userr_class.GetUserPermission("itmSanad_Save_Edit");
            if (drUserPermission == null)
            {
                MsgBox.ShowMessage(0, ".کاربر مجوز ثبت و ویرایش سند را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            else
            {
                GlobalVars.Global_Search_Str = "";
                GlobalVars.Global_ID_tbl_S1 = _ID_tbl_S1;
                frmSearch_Select_Sanad frm = new frmSearch_Select_Sanad();
                // The dialog is right-aligned with the combo and placed 2 pixels below it, then
                // converted from form to screen coordinates. For example, Right 500, dialog width
                // 320 and Bottom 40 give (180, 42) before conversion.
                Point pt = new Point(cmbNumber_S1.Right - frm.Width, cmbNumber_S1.Bottom + 2); //<-- set target location on controlA
                Point ptControlBScreenPos = PointToScreen(pt); //<-- get control B's top left position on the screen
                frm.Location = ptControlBScreenPos;
                frm.ShowDialog();

                if (GlobalVars.Global_ID_tbl_S1 == 0)
                return;

                // Loads the chosen document, disables Excel import and marks it as an unsaved edit
                // with no calling page, so FormClosing will offer to save or restore it.
                _ID_tbl_S1 = GlobalVars.Global_ID_tbl_S1;
                Load_Dt_Information();
                btnImport_Excel.Enabled = false;
                GlobalVars.Update_Action = "cancel";
                Call_From_Page = "";
            }
        }

        private void cmbNumber_S1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The permission check runs on every key, before the Space, Return and paste
                // handling.
                DataRow drUserPermission = GlobalVars.userr_class.GetUserPermission("itmSanad_Save_Edit");
                if (drUserPermission == null)
                {
                    MsgBox.ShowMessage(0, ".کاربر مجوز ثبت و ویرایش سند را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Space opens the same search dialog as the dropdown; KeyPress rejects the space
                // character, so it never enters the text.
                if (e.KeyCode == Keys.Space)
                {
                    GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_ID_tbl_S1 = _ID_tbl_S1;
                        frmSearch_Select_Sanad frm = new frmSearch_Select_Sanad();
                        Point pt = new Point(cmbNumber_S1.Right - frm.Width, cmbNumber_S1.Bottom + 2); //<-- set target location on controlA
                        Point ptControlBScreenPos = PointToScreen(pt); //<-- get control B's top left position on the screen
                        frm.Location = ptControlBScreenPos;
                        frm.ShowDialog();

                        if (GlobalVars.Global_ID_tbl_S1 == 0)
                        return;

                        _ID_tbl_S1 = GlobalVars.Global_ID_tbl_S1;
                        Load_Dt_Information();
                        btnImport_Excel.Enabled = false;
                        GlobalVars.Update_Action = "cancel";
                        Call_From_Page = "";
                }

                if (e.KeyCode == Keys.Return)
                {
                    // Return looks up the typed number within the current fiscal year, and empty
                    // text or 0 is ignored.
                    if (cmbNumber_S1.Text.Trim() == "" || cmbNumber_S1.Text.Trim() == "0")
                        return;

                    // long.Parse drops leading zeros, so "007" queries 7; a number beyond long's
                    // range throws and is reported by the catch.
                    dtSearch = s1_class.select(@"select ID_tbl_S1 from tbl_S1
                                               where Number_S1=" + long.Parse(cmbNumber_S1.Text.Trim()).ToString() + " AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        _ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                        GlobalVars.Global_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                        Load_Dt_Information();
                        btnImport_Excel.Enabled = false;
                        GlobalVars.Update_Action = "cancel";
                        Call_From_Page = "";
                    }
                    else
                    {
                        // When no document has that number, focus moves to the date field with its
                        // text selected.
                        TDate_S1.Focus();
                        TDate_S1.SelectAll();
                    }
                }

                // KeyPress filters only typed characters, so Ctrl+V and Ctrl+X are blocked to keep
                // paste from bypassing the digit rule.
                if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void cmbNumber_S1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only '0' to '9' (48 to 57) and Backspace (8) pass; space, minus and every other
            // character are dropped.
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void TDate_S1_KeyDown(object sender, KeyEventArgs e)
        {
            // Return moves focus to the description field with its text selected.
            if (e.KeyCode == Keys.Return)
            {
                txtDesc_S1.Focus();
                txtDesc_S1.SelectAll();
            }
        }
        private void TDate_S1_Enter(object sender, EventArgs e)
        {
            // The date field is tinted while it has focus and set back to white on leave.
            TDate_S1.BackColor = Color.LightYellow;
        }
        private void TDate_S1_Leave(object sender, EventArgs e)
        {
            TDate_S1.BackColor = Color.White;
        }

        private void txtDesc_S1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return or Down moves into the grid at row 0, column index 2, or adds a first row
                // when the grid is empty. Errors in this handler are swallowed.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
                {
                    if (DGS2.Rows.Count > 0)
                    {
                        DGS2.Focus();
                        DGS2.GridNavigator.Select(DGS2.Rows[0], DGS2.Columns[2]);
                    }
                    else
                        Add_Datagrid_Row();
                }

                // Two Space presses in a row open the description picker. The first only sets
                // tbl_S1_Descript_KeyDown. The second passes the current text through
                // GlobalVars.Global_Name_Hesab_Sarfasl to frmSearch_Select_Descript and copies the
                // result back. Any other key resets the state.
                if (e.KeyCode == Keys.Space)
                {
                    if (tbl_S1_Descript_KeyDown == "Space")
                    {
                        GlobalVars.Global_Name_Hesab_Sarfasl = txtDesc_S1.Text.Trim();
                        frmSearch_Select_Descript frm = new frmSearch_Select_Descript("tbl_S1");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                        txtDesc_S1.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                        tbl_S1_Descript_KeyDown = "";
                    }
                    else
                        tbl_S1_Descript_KeyDown = "Space";
                }
                else
                    tbl_S1_Descript_KeyDown = "";
            }
            catch (Exception)
            {

            }
        }
        private void txtDesc_S1_Leave(object sender, EventArgs e)
        {
            // Resets the double-Space state, so a Space before leaving and one after returning do
            // not count as a pair.
            tbl_S1_Descript_KeyDown = "";
        }

        /// <summary>
        /// Reformats TJ_Bestankar_S1 with thousands separators and moves the caret to the end. For
        /// example, "1234567" becomes "1,234,567" and an emptied box shows "0". The formatted text
        /// parses back to the same value, so re-entering this handler after the assignment leaves
        /// it unchanged. Non-numeric text throws and is shown as a message.
        /// </summary>
        private void TJ_Bestankar_S1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TJ_Bestankar_S1.Text != string.Empty)
                {
                    TJ_Bestankar_S1.Text = double.Parse(TJ_Bestankar_S1.Text.Trim().Replace(",", "")).ToString("#,0");
                    TJ_Bestankar_S1.Select(TJ_Bestankar_S1.TextLength, 0);
                }
                else
                    TJ_Bestankar_S1.Text = "0";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same formatting as TJ_Bestankar_S1_TextChanged, applied to TJ_Bedehkar_S1.
        /// </summary>
        private void TJ_Bedehkar_S1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TJ_Bedehkar_S1.Text != string.Empty)
                {
                    TJ_Bedehkar_S1.Text = double.Parse(TJ_Bedehkar_S1.Text.Trim().Replace(",", "")).ToString("#,0");
                    TJ_Bedehkar_S1.Select(TJ_Bedehkar_S1.TextLength, 0);
                }
                else
                    TJ_Bedehkar_S1.Text = "0";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

    }
}
