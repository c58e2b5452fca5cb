/*
 * Handles the continuous and non-continuous benefit/deduction lists on the same form. A click on a
 * benefit row in dgMazayaye_GMostar either deletes that benefit, after checking it is unused, or
 * loads it into the edit fields. The search box filters that grid by name. Load_dgKosorat_Mostr
 * resets the continuous-deduction section to a blank new-record state with the next free code. All
 * of these share the form's dtSearch table and the *_Class data objects.
 */
using ClassLayer;
using ClassLayer.Hogog;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : Form
    {
        /// <summary>
        /// Clicks on the delete column (clmDel2) remove the benefit, and clicks anywhere else load
        /// it for editing. The handler works on CurrentRow, not on e.RowIndex, and first re-reads
        /// the ID from the database. This catches a record that was deleted through another form
        /// since the grid was filled.
        /// </summary>
        private void dgMazayaye_GMostar_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header-row clicks (RowIndex -1) and clicks on an empty grid do nothing.
                if (dgMazayaye_GMostar.Rows.Count <= 0 || e.RowIndex < 0)
                    return;

                dtSearch = GMzyMostr_Class.select("select ID_tbl_GMzyMostr from tbl_GMzyMostr where ID_tbl_GMzyMostr=" + dgMazayaye_GMostar["ID_tbl_GMzyMostr", dgMazayaye_GMostar.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مزایای غیر مستمر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (dgMazayaye_GMostar["clmDel2", dgMazayaye_GMostar.CurrentRow.Index].Selected == true)
                {
                    DialogResult dr; dr = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // The deletion path runs only when the dialog returns DialogResult.No. Any
                    // other result leaves the record as it is.
                    if (dr == DialogResult.No)
                    {
                        // Deletion is refused if any rial-registration detail row with a positive
                        // amount (Mbg>0) refers to this benefit. One such row, with month index
                        // 0–11 shown as a month name, the account party and the fiscal year title,
                        // is enough to build the refusal message.
                        dtSearch = GKosMostr_Class.select(@"select top(1)
                                                           case when Mh=0 then N'فروردین'
		                                                   when Mh=1 then N'اردیبهشت'
		                                                   when Mh=2 then N'خرداد'
		                                                   when Mh=3 then N'تیر'
		                                                   when Mh=4 then N'مرداد'
		                                                   when Mh=5 then N'شهریور'
		                                                   when Mh=6 then N'مهر'
		                                                   when Mh=7 then N'آبان'
		                                                   when Mh=8 then N'آذر'
		                                                   when Mh=9 then N'دی'
		                                                   when Mh=10 then N'بهمن'
		                                                   when Mh=11 then N'اسفند'
		                                                   end Mh,
		                                                   Name_TarafHesab,Mbg,Title_SalMaly
		                                                from  tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy
		                                                inner join tbl_Aglm_Ghyr_Mzy_Kos_Rialy on tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy
		                                                inner join tbl_Ghyr_Mzy_Kos_Rialy on tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy=tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy
		                                                inner join tbl_TarafHesab on tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
		                                                inner join tbl_SalMaly on tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
		                                                where Type_tbl=N'tbl_GMzyMostr' AND Mbg>0 
                                                        AND ID_tbl=" + dgMazayaye_GMostar["ID_tbl_GMzyMostr", dgMazayaye_GMostar.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            string s;
                            s = dgMazayaye_GMostar["Nam_GMzyMostr", dgMazayaye_GMostar.CurrentRow.Index].Value.ToString().Trim() + Environment.NewLine;
                            s = s + " در سال مالی : " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                            s = s + " در ماه : " + dtSearch.Rows[0]["Mh"].ToString() + Environment.NewLine;
                            s = s + " برای طرفحساب : " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine;
                            s = s + "در قسمت ثبت ریالی مزایای غیر مستمر" + Environment.NewLine;
                            s = s + ".استفاده شده است بنابراین مجاز به حذف نمی باشید" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, s, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // The benefit row is deleted first, and then its registration detail rows
                        // are deleted by ID_tbl and Type_tbl. Type_tbl "tbl_GMzyMostr" must match
                        // the value the usage query above filters on.
                        GMzyMostr_Class._ID_tbl_GMzyMostr = int.Parse(dgMazayaye_GMostar["ID_tbl_GMzyMostr", dgMazayaye_GMostar.CurrentRow.Index].Value.ToString());
                        GMzyMostr_Class.Delete();

                        Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl = int.Parse(dgMazayaye_GMostar["ID_tbl_GMzyMostr", dgMazayaye_GMostar.CurrentRow.Index].Value.ToString());
                        Riz_Ghyr_Mzy_Kos_Rialy_Class._Type_tbl = "tbl_GMzyMostr";
                        Riz_Ghyr_Mzy_Kos_Rialy_Class.Delete_BY_ID_tbl_Type();

                        DataGridViewRow dri;
                        // The row is removed from the grid directly rather than by reloading, so
                        // the rest of the grid keeps its current contents.
                        dri = dgMazayaye_GMostar.Rows[dgMazayaye_GMostar.CurrentRow.Index];
                        dgMazayaye_GMostar.Rows.Remove(dri);
                    }
                }
                else
                {
                    // Loads the full benefit record through the Proc_tbl_GMzyMostr "Load_GMzy"
                    // procedure, using the row's ID and the current fiscal year. Rows[0] is read
                    // without a count check, so an empty result throws, and the catch reports it.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_GMzyMostr", "Load_GMzy",
                            long.Parse(dgMazayaye_GMostar["ID_tbl_GMzyMostr", dgMazayaye_GMostar.CurrentRow.Index].Value.ToString()),
                             ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,"", "frmSodor_Ahkam");
                    ID_tbl_GMzyMostr1 = int.Parse(dtSearch.Rows[0]["ID_tbl_GMzyMostr"].ToString());
                    txtNam_GMzyMostr.Text = dtSearch.Rows[0]["Nam_GMzyMostr"].ToString();
                    txtCod_GMzyMostr.Text = dtSearch.Rows[0]["Cod_GMzyMostr"].ToString();

                    // The expense grid is rebuilt as exactly one row. The six values go in column
                    // order: ledger code, ledger name, detail code, detail name, table name, table
                    // ID.
                    dgHaz_GMzyMostr.Rows.Clear();
                    dgHaz_GMzyMostr.Rows.Add(dtSearch.Rows[0]["Cd_Moen_Haz_GMzyMostr"].ToString(),
                                             dtSearch.Rows[0]["Nam_Moen_Haz_GMzyMostr"].ToString(),
                                             dtSearch.Rows[0]["Cd_Tafsl_Haz_GMzyMostr"].ToString(),
                                             dtSearch.Rows[0]["Nam_Tafsl_Haz_GMzyMostr"].ToString(),
                                             dtSearch.Rows[0]["Name_tbl_Hesab_Haz_GMzyMostr"].ToString(),
                                             dtSearch.Rows[0]["ID_tbl_Hesab_Haz_GMzyMostr"].ToString());

                    // Only the stored type values "0" and "1" pick a combo item. Any other value
                    // leaves the previous selection in place.
                    if (dtSearch.Rows[0]["Typ_GMzyMostr"].ToString() == "0")
                        cmbTyp_GMzyMostr.SelectedIndex = 0;
                    else if (dtSearch.Rows[0]["Typ_GMzyMostr"].ToString() == "1")
                        cmbTyp_GMzyMostr.SelectedIndex = 1;

                    // Each flag goes through Convert.ToBoolean, which throws on anything other
                    // than "True" or "False". One bad value stops the load partway, after the
                    // fields above have already been filled.
                    chkMalyat_GMzyMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkMalyat_GMzyMostr"].ToString());
                    chkLst_Malyat_GMzyMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkLst_Malyat_GMzyMostr"].ToString());
                    chkBime_GMzyMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkBime_GMzyMostr"].ToString());
                    chkLst_Bime_GMzyMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkLst_Bime_GMzyMostr"].ToString());
                    chkApply_Fish_GMzyMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkApply_Fish_GMzyMostr"].ToString());

                    // The list and the search box are disabled so that no other record can be
                    // picked while this one is being edited. Nothing in this handler re-enables
                    // them.
                    dgMazayaye_GMostar.Enabled = false;
                    txtSerach_GMzyMostr.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Filters the benefit grid by a substring match on name, doubling quotes in the typed
        /// text. Clearing the box calls Load_dgMazayaye_GMostar instead. Either way, the grid is
        /// then bound to dtMazayaye_GMostar.
        /// </summary>
        private void txtSerach_GMzyMostr_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSerach_GMzyMostr.Text.Trim() != "")
                {
                    dtMazayaye_GMostar = GMzyMostr_Class.select("select * from tbl_GMzyMostr where Nam_GMzyMostr like N'%" + txtSerach_GMzyMostr.Text.Trim().Replace("'", "''") + "%'");
                }
                else
                    Load_dgMazayaye_GMostar();

                dgMazayaye_GMostar.DataSource = dtMazayaye_GMostar;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Puts the continuous-deduction section into its blank new-record state. The code box gets
        /// the next code after the highest in tbl_KosMostr, the grid is refilled newest first,
        /// ID_tbl_KosMostr1 is set to 0, and all inputs are cleared.
        /// </summary>
        private void Load_dgKosorat_Mostr()
        {
            dtSearch = KosMostr_Class.select("select max(Cod_KosMostr) as Last_Cod_KosMostr from tbl_KosMostr");
            // MAX over an empty table yields NULL, which reads as an empty string, so numbering
            // starts at 100. Otherwise it is max plus one; for example, 137 gives 138.
            if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Cod_KosMostr"].ToString() == "")
                txtCod_KosMostr.Text = "100";
            else
                txtCod_KosMostr.Text = (long.Parse(dtSearch.Rows[0]["Last_Cod_KosMostr"].ToString()) + 1).ToString();

            dtKosorat_Mostar = KosMostr_Class.select("select * from tbl_KosMostr order by ID_tbl_KosMostr desc");
            dgKosorat_Mostr.DataSource = dtKosorat_Mostar;
            ID_tbl_KosMostr1 = 0;
            txtNam_KosMostr.Text = "";
            txtNam_KosMostr.Focus();
            rdoKosMostr1.Checked = false;
            rdoKosMostr2.Checked = false;
            chkMalyat_KosMostr.Checked = false;
            chkBime_KosMostr.Checked = false;
            chkNomayesh_Fish_KosMostr.Checked = false;
            chkHaz_KosMostr.Checked = false;
            txtSerach_KosMostr.Text = "";

            // A single blank six-cell row is added back so that code reading dgHaz_KosMostr row 0
            // always finds a row.
            dgHaz_KosMostr.Rows.Clear();
            dgHaz_KosMostr.Rows.Add("", "", "", "", "", "");

            // The list and search box are re-enabled here, since selecting a record for editing
            // may have disabled them.
            dgKosorat_Mostr.Enabled = true;
            txtSerach_KosMostr.Enabled = true;
        }
    }
}
