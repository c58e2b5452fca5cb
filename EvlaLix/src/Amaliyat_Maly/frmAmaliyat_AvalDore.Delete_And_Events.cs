/*
 * Deletes a fiscal year's opening document and handles the rest of the opening-operations form's
 * events. btnDel_Click asks for confirmation and calls Dell. Dell first runs checks that can stop
 * it with a message: the document's final status, the stock check in
 * Check_Mojodi_Kala_Befor_Del_Sanad_Eftetahye, a cash and bank balance check, and whether any
 * opening cheque has changed status. Only then does it delete item rows, flag S2 rows from opening
 * cheques, delete S2, file and S1 rows and write a log entry, committing DataAccessLayer.objTrans
 * once at the end and rolling back on failure. The methods share form fields such as ID_tbl_S1,
 * dtKala and dtSearch, and scope queries by Global_ID_tbl_SalMaly. Grid double-clicks open detail
 * forms modally and reload this form while btnDel is disabled.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using static ClassLayer.GlobalVars;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Factor;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmAmaliyat_AvalDore : Form
    {

        #region btnView_Click
        /// <summary>
        /// Opens frmSanad for the current opening document; with ID_tbl_S1 at 0 nothing opens. F3
        /// in the KeyDown handler also reaches this method.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                //------------------------------------------------------------------------------
                if (ID_tbl_S1 != 0)
                {
                    new frmSanad(ID_tbl_S1, "frmAmaliyat_AvalDore", "").ShowDialog();
                    // ShowDialog blocks, so the Load handler re-runs only after the viewer has
                    // closed, picking up any edits made there.
                    frmAmaliyat_AvalDore_Load(null, null);
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            //-------------------------------------------------------------------------------------------

        }
        #endregion

        #region Check_Mojodi_Kala_Befor_Del_Sanad_Eftetahye
        /// <summary>
        /// Returns true when removing the opening quantities would leave no item's stock negative,
        /// or when every negative case is permitted and not stopped at the prompt. Rows come from
        /// Proc_Kala for the current fiscal year, and for each one the current balance is fetched
        /// and the opening quantity subtracted. Dell calls this before any transactional step, so a
        /// false result ends the deletion with nothing changed.
        /// </summary>
        private bool Check_Mojodi_Kala_Befor_Del_Sanad_Eftetahye()
        {
            try
            {
                dtKala = Exec_Proc_Func_Sql_class.Kala("Proc_Kala", "Select_Kala_To_Del_S1_Eftetahye", Global_ID_tbl_SalMaly, 0, 0, "", "frmAmaliyat_AvalDore");
                // i is a field of the form rather than a local variable.
                for (i = 0; i < dtKala.Rows.Count; i++)
                {
                    // The chkMnd_Kala_From_Rasid_Havale setting picks the stored procedure that
                    // computes the balance: Proc_Mnd_Kala1 when it is true, Proc_Mnd_Kala
                    // otherwise. Both take the item ID, warehouse ID and fiscal year.
                    if (!Convert.ToBoolean(dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dtKala.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dtKala.Rows[i]["ID_tbl_Anbar"].ToString()), Global_ID_tbl_SalMaly, "one", "@frmAmaliyat_AvalDore");
                    else
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dtKala.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dtKala.Rows[i]["ID_tbl_Anbar"].ToString()), Global_ID_tbl_SalMaly, "one", "@frmAmaliyat_AvalDore");

                    // Worked example: a balance of 5 and an opening quantity of 8 give 5 - 8 = -3,
                    // so this item enters the checks below. A balance of 8 gives 0 and passes.
                    // Only row 0 of the balance result is read.
                    if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dtKala.Rows[i]["Avl_Tedad_Kala"].ToString()) < 0)
                    {
                        string txt;
                        // Alw_To_Mnus is read from the balance row. When it is false, a warning
                        // naming the item is shown and the whole check fails at the first such
                        // item.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false)
                        {
                            txt = "با حذف سند افتتاحیه" + Environment.NewLine;
                            txt += " موجودی کالای " + dtKala.Rows[i]["Name_Kala"].ToString() + " منفی می شود " + Environment.NewLine;
                            txt += " کالا مجوز موجودی منفی ندارد" + Environment.NewLine;
                            MsgBox.ShowMessage(0, txt, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            txt = "با حذف سند افتتاحیه" + Environment.NewLine;
                            txt += " موجودی کالای " + dtKala.Rows[i]["Name_Kala"].ToString() + " منفی می شود " + Environment.NewLine;
                            txt += " ،کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                            txt += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            // When negative stock is permitted, the user is asked. A
                            // DialogResult.Yes result stops the check with false; any other result
                            // moves on to the next item.
                            DialogResult msg = MsgBox.ShowMessage(0, txt, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (msg == System.Windows.Forms.DialogResult.Yes) 
                                return false; 
                        }
                    }
                }
                // Reached only after every row has passed or been let through at the prompt. An
                // empty item list returns true at once.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as an unparsable value or a missing balance row, is shown
                // and turned into false, which also blocks the deletion.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion

        #region Dell
        /// <summary>
        /// Deletes the opening document ID_tbl_S1 in two phases. First come read-only checks that
        /// can stop it with a message. Then come deletions through the transactional classes,
        /// ending in one commit of DataAccessLayer.objTrans. Every false result in the second phase
        /// is turned into an exception so the catch block rolls back.
        /// </summary>
        private void Dell()
        {
            try
            {
                // Loads the document header. Its Number_S1, Date_S1, Desc_S1, J_S1 and Username
                // columns stay in dtOld_S1 for the log text written after deletion. With no row
                // found, nothing is deleted and no message is shown.
                dtOld_S1 = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", ID_tbl_S1, Global_ID_tbl_SalMaly, "", "frmAmaliyat_AvalDore");
                if (dtOld_S1.Rows.Count > 0)
                {
                    //------------------------------------------------------------------------------
                    if (dtOld_S1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        // A Vazyat_S1 equal to the compared literal marks the document as final;
                        // as the message says, such a document is not deleted.
                        MsgBox.ShowMessage(0, ".سند افتتاحیه قطعی شده است. امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //------------------------------------------------------------------------------
                    if (Check_Mojodi_Kala_Befor_Del_Sanad_Eftetahye() == false) return;
                    // The stock check runs first, then the sarfasl_class check on the header's
                    // cash and bank balances. Either one returning false ends Dell before any data
                    // is changed.
                    if (sarfasl_class.Check_Mnd_And_Type_Mnd_Hesab_Sandog_When_Deleting(dtOld_S1) == false) return;
                    //------------------------------------------------------------------------------
                    dtSearch = sarfasl_class.select("select tbl_DA.ID_tbl_DA,ID_tbl_Daryaft_Chek,Shomare_Chek from tbl_DA \r\n                                                 inner join tbl_Daryaft_Chek on tbl_DA.ID_tbl_DA=tbl_Daryaft_Chek.ID_tbl_DA\r\n                                                 where Use_AvalD=1 and tbl_DA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " and tbl_Daryaft_Chek.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + "");
                    for (int x = 0; x < dtSearch.Rows.Count; x++)
                    {
                        dtSearch1 = sarfasl_class.select("select * from tbl_V_Ch where ID_tbl_Daryaft_Chek=" + long.Parse(dtSearch.Rows[x]["ID_tbl_Daryaft_Chek"].ToString()) + "");
                        // A received cheque with more than one tbl_V_Ch row is treated as having
                        // changed status, and the deletion is refused, naming its Shomare_Chek.
                        // One row or none lets the loop continue.
                        if (dtSearch1.Rows.Count > 1)
                        {
                            MsgBox.ShowMessage(0, " چک دریافتی اول دوره به شماره " + dtSearch.Rows[x]["Shomare_Chek"].ToString() + " تغییر وضعیت پیدا کرده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    // Same check for paid cheques. tbl_PA is joined through tbl_P_Ch, tbl_D_Ch and
                    // tbl_Hesab, so the message shows the account's Number_Hesab.
                    dtSearch = sarfasl_class.select("select tbl_PA.ID_tbl_PA,ID_tbl_P_Ch,Number_Hesab from tbl_PA \r\n                                                 inner join tbl_P_Ch on tbl_PA.ID_tbl_PA=tbl_P_Ch.ID_tbl_PA\r\n                                                 inner join tbl_D_Ch on tbl_D_Ch.ID_tbl_D_Ch=tbl_P_Ch.ID_tbl_D_Ch\r\n                                                 inner join tbl_Hesab on tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab\r\n                                                 where Use_AvalD=1 and tbl_PA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " and tbl_P_Ch.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + "");
                    for (int x = 0; x < dtSearch.Rows.Count; x++)
                    {
                        dtSearch1 = sarfasl_class.select("select * from tbl_V_P_Ch where ID_tbl_P_Ch=" + long.Parse(dtSearch.Rows[x]["ID_tbl_P_Ch"].ToString()) + "");
                        if (dtSearch1.Rows.Count > 1)
                        {
                            MsgBox.ShowMessage(0, " چک پرداختی اول دوره به شماره " + dtSearch.Rows[x]["Number_Hesab"].ToString() + " تغییر وضعیت پیدا کرده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    //------------------------------------------------------------------------------
                    dtKala = Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Kala_Aval_Mnd_Not_Zeroo", Global_ID_tbl_SalMaly, 0, 0, "", "frmAmaliyat_AvalDore");
                    for (int x = 0; x < dtKala.Rows.Count; x++)
                    {
                        Tedad_Fi_Kala_class._ID_tbl_Kala = long.Parse(dtKala.Rows[x]["ID_tbl_Kala"].ToString());
                        Tedad_Fi_Kala_class._ID_tbl_SalMaly = Global_ID_tbl_SalMaly;
                        if (!Tedad_Fi_Kala_class.Delete_Taransaction()) throw new Exception();
                    }
                    //--------------------------------------------
                    dtSearch = s2_class.select_Taransaction("select ID_tbl_S2 FROM tbl_S2 \r\n                                           inner join tbl_DA on tbl_S2.Created_By_Tb_I_S2=tbl_DA.ID_tbl_DA\r\n                                           where Use_AvalD=1 AND Created_By_Tb_N_S2=N'tbl_DA' AND tbl_S2.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + "" +
                                                           "AND tbl_DA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " ORDER BY ID_tbl_S2 ASC ");
                    for (int x = 0; x < dtSearch.Rows.Count; x++)
                    {
                        s2_class._Trans_Frm_Old_V_Ch = true;
                        s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[x]["ID_tbl_S2"].ToString());
                        if (!s2_class.Update_Trans_Frm_Old_V_Ch_Taransaction()) throw new Exception();
                    }
                    // Same flagging for tbl_S2 rows created by opening-balance payments (tbl_PA).
                    dtSearch = s2_class.select_Taransaction("select ID_tbl_S2 FROM tbl_S2 \r\n                                           inner join tbl_PA on tbl_S2.Created_By_Tb_I_S2=tbl_PA.ID_tbl_PA\r\n                                           where Use_AvalD=1 AND Created_By_Tb_N_S2=N'tbl_PA' AND tbl_S2.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + "" +
                                                           "AND tbl_PA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " ORDER BY ID_tbl_S2 ASC ");
                    for (int x = 0; x < dtSearch.Rows.Count; x++)
                    {
                        s2_class._Trans_Frm_Old_V_Ch = true;
                        s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[x]["ID_tbl_S2"].ToString());
                        if (!s2_class.Update_Trans_Frm_Old_V_Ch_Taransaction()) throw new Exception();
                    }
                    // Deletion runs from dependent rows to the header: this document's S2 rows,
                    // then its attached files typed tbl_S1, then the S1 row itself. A false result
                    // at any step throws and undoes the earlier steps.
                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                    if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();
                    files_S1_class._ID_tbl = ID_tbl_S1;
                    files_S1_class._Typ_Tbl = "tbl_S1";
                    if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();
                    s1_class._ID_tbl_S1 = ID_tbl_S1;
                    if (!s1_class.Delete_Taransaction()) throw new Exception();
                    //--------------------------------------------
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*حذف سند افتتاحیه*" + Environment.NewLine;
                    log_class._Log_Description += "شماره سند  : " + dtOld_S1.Rows[0]["Number_S1"].ToString() + Environment.NewLine;
                    log_class._Log_Description += "شماره عطف سند  : " + ID_tbl_S1.ToString() + Environment.NewLine;
                    log_class._Log_Description += "تاریخ  : " + dtOld_S1.Rows[0]["Date_S1"].ToString() + Environment.NewLine;
                    log_class._Log_Description += "شرح سند  : " + dtOld_S1.Rows[0]["Desc_S1"].ToString() + Environment.NewLine;
                    log_class._Log_Description += "جمع سند  : " + dtOld_S1.Rows[0]["J_S1"].ToString() + Environment.NewLine;
                    log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + dtOld_S1.Rows[0]["Username"].ToString() + Environment.NewLine;
                    log_class._Form_Name = "فرم عملیات اول دوره";
                    // A failed log insert also throws before Commit, so the deletions are rolled
                    // back with it.
                    if (!log_class.insert1()) throw new Exception();
                    //--------------------------------------------
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    //--------------------------------------------
                    frmAmaliyat_AvalDore_Load(null, null);
                    ID_tbl_S1 = 0;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The null check lets the catch handle exceptions raised while no transaction is
                // open.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs after early returns and exceptions alike, so every exit from Dell closes
                // con1.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        #endregion

        #region btnDel_Click
        /// <summary>
        /// Asks for confirmation. Dell runs only when the dialog returns DialogResult.No and
        /// ID_tbl_S1 is non-zero; any other result leaves the document untouched.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult ii = MsgBox.ShowMessage(0, "سند افتتاحیه حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (ii == DialogResult.No)
                {
                    if (ID_tbl_S1 != 0)
                    {
                        Dell();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region btnPrint_Soldalin_Click
        private void btnPrint_Soldalin_Click(object sender, EventArgs e)
        {
            
        }
        #endregion

        #region DGSandog_CellDoubleClick
        /// <summary>
        /// Opens the cash box form modally for the double-clicked row. An empty grid has no
        /// CurrentRow, and a header click reports RowIndex -1, so both guards are needed. The ID is
        /// read from CurrentRow, not from e.RowIndex.
        /// </summary>
        private void DGSandog_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGSandog.Rows.Count > 0)
                if (e.RowIndex >= 0)
                {
                    // Update_Action is set to cancel here and in the party and capital handlers.
                    // The bank, item and cheque handlers leave it unchanged.
                    Update_Action = "cancel";
                    new Etelaate_Paye.frmSandog(int.Parse(DGSandog["ID_tbl_Sandog", DGSandog.CurrentRow.Index].Value.ToString())).ShowDialog();
                    // The form reloads only while btnDel is disabled; otherwise the grids stay as
                    // they are.
                    if (!btnDel.Enabled)
                        frmAmaliyat_AvalDore_Load(null, null);
                }
        }
        #endregion

        #region DGBank_CellDoubleClick
        /// <summary>
        /// Opens the bank account form in Hesab mode for the row's ID_tbl_Hesab, with the same
        /// guards and reload rule as the cash box grid.
        /// </summary>
        private void DGBank_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGBank.Rows.Count > 0)
                if (e.RowIndex >= 0)
                {
                    new Etelaate_Paye.frmBank_Shobe_Hesab("Hesab", int.Parse(DGBank["ID_tbl_Hesab", DGBank.CurrentRow.Index].Value.ToString())).ShowDialog();
                    if (!btnDel.Enabled)
                        frmAmaliyat_AvalDore_Load(null, null);
                }
        }
        #endregion

        #region DGKala_CellDoubleClick
        private void DGKala_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGKala.Rows.Count > 0)
                if (e.RowIndex >= 0)
                {
                    // The item form opens in Kala mode without the selected row's ID, so the row
                    // only triggers it.
                    new Etelaate_Paye.fmKala("Kala").ShowDialog();
                    if (!btnDel.Enabled)
                        frmAmaliyat_AvalDore_Load(null, null);
                }
        }
        #endregion

        #region DGKharidar_CellDoubleClick
        /// <summary>
        /// The buyer, supplier and employee grids all open frmNew_TarafHesab with the row's party
        /// ID, each read from its own grid-specific column.
        /// </summary>
        private void DGKharidar_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGKharidar.Rows.Count > 0)
                if (e.RowIndex >= 0)
                {
                    Update_Action = "cancel";
                    new Etelaate_Paye.frmNew_TarafHesab(long.Parse(DGKharidar["ID_tbl_TarafHesab_DGKharidar", DGKharidar.CurrentRow.Index].Value.ToString())).ShowDialog();
                    if (!btnDel.Enabled)
                        frmAmaliyat_AvalDore_Load(null, null);
                }
        }
        #endregion

        #region DGTaminKonande_CellDoubleClick
        /// <summary>
        /// Supplier rows follow the buyer flow, using the ID_tbl_TarafHesab_DGTaminKonande column.
        /// </summary>
        private void DGTaminKonande_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGTaminKonande.Rows.Count > 0)
                if (e.RowIndex >= 0)
                {
                    Update_Action = "cancel";
                    new Etelaate_Paye.frmNew_TarafHesab(long.Parse(DGTaminKonande["ID_tbl_TarafHesab_DGTaminKonande", DGTaminKonande.CurrentRow.Index].Value.ToString())).ShowDialog();
                    if (!btnDel.Enabled)
                        frmAmaliyat_AvalDore_Load(null, null);
                }
        }
        #endregion

        #region DGKarmand_CellDoubleClick
        /// <summary>
        /// Employee rows follow the same flow, using the ID_tbl_TarafHesab_DGKarmand column.
        /// </summary>
        private void DGKarmand_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGKarmand.Rows.Count > 0)
                if (e.RowIndex >= 0)
                {
                    Update_Action = "cancel";
                    new Etelaate_Paye.frmNew_TarafHesab(long.Parse(DGKarmand["ID_tbl_TarafHesab_DGKarmand", DGKarmand.CurrentRow.Index].Value.ToString())).ShowDialog();
                    if (!btnDel.Enabled)
                        frmAmaliyat_AvalDore_Load(null, null);
                }

        }
        #endregion

        #region DGDaryaft_Chek_CellDoubleClick
        /// <summary>
        /// Passes the row's ID_tbl_DA and its Typ_DA text to frmDaryaft. The second and third
        /// arguments are fixed at 0 and an empty string.
        /// </summary>
        private void DGDaryaft_Chek_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGDaryaft_Chek.Rows.Count > 0)
                if (e.RowIndex >= 0)
                {
                    new frmDaryaft(long.Parse(DGDaryaft_Chek["ID_tbl_DA", DGDaryaft_Chek.CurrentRow.Index].Value.ToString()), 0, "", DGDaryaft_Chek["Typ_DA", DGDaryaft_Chek.CurrentRow.Index].Value.ToString()).ShowDialog();
                    if (!btnDel.Enabled)
                        frmAmaliyat_AvalDore_Load(null, null);
                }
        }
        #endregion

        #region DGPardakht_Chek_CellDoubleClick
        /// <summary>
        /// Payment counterpart of the received-cheque handler: the row's ID_tbl_PA and Typ_PA go to
        /// frmPardakht.
        /// </summary>
        private void DGPardakht_Chek_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGPardakht_Chek.Rows.Count > 0)
                if (e.RowIndex >= 0)
                {
                    new frmPardakht(long.Parse(DGPardakht_Chek["ID_tbl_PA", DGPardakht_Chek.CurrentRow.Index].Value.ToString()), 0, "", DGPardakht_Chek["Typ_PA", DGPardakht_Chek.CurrentRow.Index].Value.ToString()).ShowDialog();
                    if (!btnDel.Enabled)
                        frmAmaliyat_AvalDore_Load(null, null);
                }
        }
        #endregion

        #region DGSarmayeh_CellDoubleClick
        /// <summary>
        /// Opens the initial capital form for the row's ID_tbl_SA, parsed as int, unlike the long
        /// party and cheque IDs.
        /// </summary>
        private void DGSarmayeh_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGSarmayeh.Rows.Count > 0)
                if (e.RowIndex >= 0)
                {
                    Update_Action = "cancel";
                    new Etelaate_Paye.frmSarmaye_Avalye(int.Parse(DGSarmayeh["ID_tbl_SA", DGSarmayeh.CurrentRow.Index].Value.ToString())).ShowDialog();
                    if (!btnDel.Enabled)
                        frmAmaliyat_AvalDore_Load(null, null);
                }
        }
        #endregion

        #region frmAmaliyat_AvalDore_KeyDown
        /// <summary>
        /// Ctrl+S saves and F3 views, each only while its button is enabled, so the shortcuts
        /// follow the same state as the buttons. Escape always closes the form. ModifierKeys must
        /// equal Control exactly, so Ctrl+Shift+S does nothing.
        /// </summary>
        private void frmAmaliyat_AvalDore_KeyDown(object sender, KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled) btnSave_Click(null, null);
            if (e.KeyCode == Keys.F3 && btnView.Enabled) btnView_Click(null, null);
            if (e.KeyCode == Keys.Escape) Close();
        }
        #endregion

        #region frmAmaliyat_AvalDore_FormClosed
        /// <summary>
        /// Releases the form-level DataTables once the window has closed.
        /// </summary>
        private void frmAmaliyat_AvalDore_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtSandog.Dispose();
            dtHesab.Dispose();
            dtKharidar.Dispose();
            dtTaminKonande.Dispose();
            dtKarmand.Dispose();
            dtKala.Dispose();
            dtSearch_Sarfasl.Dispose();
            dtSearch.Dispose();
            dtDaryaft_Chek.Dispose();
            dtPardakht_Chek.Dispose();
            dtDarayi.Dispose();
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose (disposing true); the base Form
            // then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
