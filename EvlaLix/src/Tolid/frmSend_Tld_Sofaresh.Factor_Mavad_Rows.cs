/*
 * Manages two grids on the form: dgFactor holds selected tbl_F_Kh headers, and dgMavad holds line
 * rows, either copied from those headers' tbl_F_Aglm lines or added by hand for the store chosen
 * in cmbAnbar_Mavad. Adding a header merges its lines into dgMavad, skipping any line already
 * referenced there. Deleting a row that is already stored first calls
 * Send_sofaresh_class.Chek_AllReady_Updated against dt_Old_Update, then deletes in the database,
 * stamps the last-update time and reloads dt_Old_Update. Every change to the set of rows ends with
 * dgMavad_CellEndEdit(null, null). The scratch tables dtSearch and dtSearch1 are shared and
 * overwritten by most methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using Newtonsoft.Json;

namespace EvlaLix.Tolid
{
    public partial class frmSend_Tld_Sofaresh : Form
    {
        /// <summary>
        /// Lets the user pick one tbl_F_Kh header through a search dialog and copies its lines into
        /// dgMavad, adding a dgFactor row only when that header is not listed yet.
        /// </summary>
        private void btnAdd_Factor_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset to "0" first, so that a value still equal to "0" after the dialog closes
                // is read as "nothing chosen" and the method does nothing.
                GlobalVars.Global_ID_tbl = "0";
                Search_Select.frmSearch_For_Gest frm = new Search_Select.frmSearch_For_Gest("tbl_F_Kh", "Called_For_Send_Tld_Sofaresh");
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                // Set when the chosen header id already sits in dgFactor; it decides below whether
                // a header row is added or only missing lines are merged.
                bool Global_DuplicateFaktor_forFaktorKhrid_inPostSend = false;
                if (GlobalVars.Global_ID_tbl != "0")
                {
                    int i;
                    for (i = 0; i < dgFactor.Rows.Count; i++)
                    {
                        // Ids are compared as long values, so text such as "12" and "012" still
                        // match; an empty or non-numeric cell makes long.Parse throw, and the
                        // catch at the end shows the message.
                        if (long.Parse(dgFactor["ID_tbl_F_Kh", i].Value.ToString()) == long.Parse(GlobalVars.Global_ID_tbl))
                        {
                            Global_DuplicateFaktor_forFaktorKhrid_inPostSend = true;
                            DialogResult r = FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور خرید انتخاب شده در لیست فاکتور های مرتبط وجود دارد آیا میخواهید لیست مواد موجود در فاکتور خرید در قسمت(تب) موادها بروزرسانی شود", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // A Yes result leaves both grids untouched. Any other result continues
                            // with the flag set, so only lines not yet in dgMavad are added.
                            if (r == DialogResult.Yes) return;
                        }
                    }

                    DataTable dtViewDetail = new DataTable();
                    // Returns one row per tbl_F_Aglm line of the chosen header, with the header
                    // columns repeated on each row. Both the header and its lines must belong to
                    // the current fiscal year (Global_ID_tbl_SalMaly). Type_Kharid is turned into
                    // a display label by iif. A header with no matching lines returns zero rows,
                    // so Rows[0] below throws and the catch shows the message.
                    dtViewDetail = s1_class.select(@"select Title_SalMaly,tbl_SalMaly.ID_tbl_SalMaly,
	                                                    N_F_Kh,Name_TarafHesab,Date_F_Kh,J_F_Kh,
	                                                    ID_tbl_S1,Desc_F_Kh,J_Hz_F_Kh,Tkh_A_F_Kh,Username,ID_tbl_F_Kh, 
														iif(Type_Kharid=N'Kharid_Dakheli',N'خرید داخلی',N'خرید وارداتی')as Type_Kharid,
	                                                    Tedad,V_Asl,V_Fare,Fi_Ba_Haz,M_KHLS,ID_tbl_F_Aglm,
                                                        tbl_Kala.ID_tbl_Kala,Code_Kala,Name_Kala,
                                                        tblVahede_Kala.ID_tblVahede_Kala,Vahede_Name,
                                                        tbl_Anbar.ID_tbl_Anbar,Code_Anbar,Name_Anbar 
                                                from tbl_F_Kh
                                                inner join tbl_F_Aglm on tbl_F_Kh.ID_tbl_F_Kh=tbl_F_Aglm.ID_tbl_F
                                                inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                INNER JOIN tbl_Anbar ON tbl_F_Aglm.ID_tbl_Anbar=tbl_Anbar.ID_tbl_Anbar
                                                inner join tblVahede_Kala on tbl_F_Aglm.ID_tblVahede_Kala=tblVahede_Kala.ID_tblVahede_Kala
                                                inner join tbl_TarafHesab on tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                inner join tbl_SalMaly on tbl_F_Kh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                inner join tbl_Users on tbl_F_Kh.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                where tbl_F_Aglm.Type_tbl_F=N'tbl_F_Kh'
                                                and tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and tbl_F_Aglm.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + @" and tbl_F_Kh.ID_tbl_F_Kh=" + long.Parse(GlobalVars.Global_ID_tbl));

                    if (Global_DuplicateFaktor_forFaktorKhrid_inPostSend == false)
                    {
                        #region add fieldbox , detail Mavad 
                        // Because the header columns repeat on every joined row, row 0 supplies
                        // the dgFactor values. The values must follow dgFactor's column order.
                        // Cell 0 is left empty because dgFactor_CellFormatting writes the row
                        // number into it.
                        dgFactor.Rows.Add("", dtViewDetail.Rows[0]["Title_SalMaly"].ToString(), dtViewDetail.Rows[0]["N_F_Kh"].ToString(),
                        dtViewDetail.Rows[0]["Name_TarafHesab"].ToString(), dtViewDetail.Rows[0]["Date_F_Kh"].ToString(),
                        dtViewDetail.Rows[0]["J_F_Kh"].ToString(), dtViewDetail.Rows[0]["ID_tbl_S1"].ToString(),
                        dtViewDetail.Rows[0]["Desc_F_Kh"].ToString(), dtViewDetail.Rows[0]["J_Hz_F_Kh"].ToString(),
                        dtViewDetail.Rows[0]["Tkh_A_F_Kh"].ToString(), dtViewDetail.Rows[0]["Type_Kharid"].ToString(),
                        dtViewDetail.Rows[0]["Username"].ToString(), dtViewDetail.Rows[0]["ID_tbl_F_Kh"].ToString(),
                        dtViewDetail.Rows[0]["ID_tbl_SalMaly"].ToString(), "0");

                        // Resized to one slot per fetched line each time a new header is added.
                        Tedad_Radif_Str = new double[dtViewDetail.Rows.Count];
                        for (int b = 0; b < dtViewDetail.Rows.Count; b++)
                        {
                            // The values must follow dgMavad's column order. Cell 4 is the unit
                            // combo and stays null here; Load_cmbVahed_DG fills it. The source
                            // line id is included because the duplicate check below and
                            // btnDell_Factor_Click match rows to their source line through the
                            // ID_tbl_F_Aglm_Ref_Sofa_Tld column.
                            dgMavad.Rows.Add("", dtViewDetail.Rows[b]["Name_Kala"].ToString(), dtViewDetail.Rows[b]["Code_Kala"].ToString(),
                            dtViewDetail.Rows[b]["Name_Anbar"].ToString(), null,
                            dtViewDetail.Rows[b]["V_Asl"].ToString(), dtViewDetail.Rows[b]["V_Fare"].ToString(),
                            dtViewDetail.Rows[b]["Tedad"].ToString(), "0", "0", "0", dtViewDetail.Rows[b]["Fi_Ba_Haz"].ToString(),
                            dtViewDetail.Rows[b]["M_KHLS"].ToString(), dtViewDetail.Rows[b]["ID_tbl_Kala"].ToString(),
                            dtViewDetail.Rows[b]["ID_tbl_Anbar"].ToString(), dtViewDetail.Rows[b]["ID_tblVahede_Kala"].ToString(),
                            "0", dtViewDetail.Rows[b]["ID_tbl_F_Aglm"].ToString(), "0", "False");

                            // Rows.Count - 1 is the index of the row just added. Its unit list is
                            // loaded with the source line's unit preselected. Unit, V_Fare and
                            // V_Asl are then locked, so copied rows keep the source line's unit
                            // and values.
                            Load_cmbVahed_DG(dtViewDetail.Rows[b]["ID_tbl_Kala"].ToString(), dgMavad.Rows.Count - 1, dtViewDetail.Rows[b]["ID_tblVahede_Kala"].ToString());
                            dgMavad["Vahede_Name", dgMavad.Rows.Count - 1].ReadOnly = true;
                            dgMavad["V_Fare", dgMavad.Rows.Count - 1].ReadOnly = true;
                            dgMavad["V_Asl", dgMavad.Rows.Count - 1].ReadOnly = true;
                        }
                        #endregion //add fieldbox , detail Mavad 
                    }
                    else
                    {
                        #region Add Detail Mavad 
                        for (int i1 = 0; i1 < dtViewDetail.Rows.Count; i1++)
                        {
                            bool Global_Exist_For_Detail_in_Post_Send = false;
                            // Reuses the outer counter i; the header loop above has finished with
                            // it.
                            for (i = 0; i < dgMavad.Rows.Count; i++)
                            {
                                if (long.Parse(dgMavad["ID_tbl_F_Aglm_Ref_Sofa_Tld", i].Value.ToString()) == long.Parse(dtViewDetail.Rows[i1]["ID_tbl_F_Aglm"].ToString()))
                                {
                                    Global_Exist_For_Detail_in_Post_Send = true;
                                    break;
                                }
                            }

                            if (Global_Exist_For_Detail_in_Post_Send == false)
                            {
                                dgMavad.Rows.Add("", dtViewDetail.Rows[i1]["Name_Kala"].ToString(), dtViewDetail.Rows[i1]["Code_Kala"].ToString(),
                                dtViewDetail.Rows[i1]["Name_Anbar"].ToString(), null,
                                dtViewDetail.Rows[i1]["V_Asl"].ToString(), dtViewDetail.Rows[i1]["V_Fare"].ToString(),
                                dtViewDetail.Rows[i1]["Tedad"].ToString(), "0", "0", "0", dtViewDetail.Rows[i1]["Fi_Ba_Haz"].ToString(),
                                dtViewDetail.Rows[i1]["M_KHLS"].ToString(), dtViewDetail.Rows[i1]["ID_tbl_Kala"].ToString(),
                                dtViewDetail.Rows[i1]["ID_tbl_Anbar"].ToString(), dtViewDetail.Rows[i1]["ID_tblVahede_Kala"].ToString(),
                                "0", dtViewDetail.Rows[i1]["ID_tbl_F_Aglm"].ToString(), "0", "False");

                                Load_cmbVahed_DG(dtViewDetail.Rows[i1]["ID_tbl_Kala"].ToString(), dgMavad.Rows.Count - 1, dtViewDetail.Rows[i1]["ID_tblVahede_Kala"].ToString());
                                dgMavad["Vahede_Name", dgMavad.Rows.Count - 1].ReadOnly = true;
                                dgMavad["V_Fare", dgMavad.Rows.Count - 1].ReadOnly = true;
                                dgMavad["V_Asl", dgMavad.Rows.Count - 1].ReadOnly = true;
                            }
                        }
                        #endregion //Add Detail Mavad 
                    }

                    // Called after every change to the row set here and below, with null sender
                    // and arguments, so dgMavad_CellEndEdit has to accept nulls.
                    dgMavad_CellEndEdit(null, null);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the method with a warning that shows its message. Rows
                // already added before the exception stay in the grids.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید",
                    "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Removes the current dgFactor row, together with every dgMavad row copied from that
        /// header's lines. Stored links and lines are deleted in the database first.
        /// </summary>
        private void btnDell_Factor_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgFactor.Rows.Count > 0)
                {
                    DialogResult result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // As in btnAdd_Factor_Click, a Yes result aborts and any other result goes
                    // ahead.
                    if (result1 == DialogResult.Yes) return;

                    // A null row from GetUserPermission means the user lacks the save/edit right,
                    // and nothing is removed.
                    DataRow dr = GlobalVars.userr_class.GetUserPermission("itmSend_Tld_Sofaresh_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "کاربر مجوز ثبت و ویرایش ارسال به تولید سفارشی را ندارد",
                            "خطا", "تایید",
                            "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // A nonzero ID_tbl_F_STld_Sofaresh marks a header link that is already stored,
                    // so database deletes and a timestamp update are needed. With zero, only the
                    // grid rows are removed.
                    if (long.Parse(dgFactor["ID_tbl_F_STld_Sofaresh", dgFactor.CurrentRow.Index].Value.ToString().Trim()) != 0)
                    {
                        // If Chek_AllReady_Updated returns false, the form sets
                        // Close_This_Page_Without_Update before calling Close, so closing code can
                        // tell this exit apart from a normal one, and it deletes nothing.
                        if (Send_sofaresh_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Send_Tld_Sofaresh1) == false)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return;
                        }

                        // Deletes the stored link rows by tbl_F_Kh id, not by the current row's
                        // own id.
                        Factors_send_class._ID_tbl_F_Kh = long.Parse(dgFactor["ID_tbl_F_Kh", dgFactor.CurrentRow.Index].Value.ToString().Trim());
                        Factors_send_class.Delete_By_ID_tbl_F_Kh();

                        // Stamps the last-update date (Shamsi, from miladi_to_shamsi) and time on
                        // the parent record. Then dt_Old_Update is reloaded, so later
                        // Chek_AllReady_Updated calls compare against the stamp this form just
                        // wrote.
                        Send_sofaresh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Send_sofaresh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = ID_tbl_Send_Tld_Sofaresh1;
                        Send_sofaresh_class.Update_LastUp();

                        dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Send_Tld_Sofaresh1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Send_Tld_Sofaresh", "frmSend_Tld_Sofaresh");
                    }

                    DataGridViewRow RowMavad;
                    // Only rows that reference a source line (reference id > 0) are looked at;
                    // hand-added rows carry 0 and always stay. After Remove, the following rows
                    // shift up by one, so i-- keeps the loop from skipping one. For example,
                    // removing row 2 of 5 moves old row 3 to index 2, which is checked next.
                    for (int i = 0; i < dgMavad.Rows.Count; i++)
                    {
                        if (long.Parse(dgMavad["ID_tbl_F_Aglm_Ref_Sofa_Tld", i].Value.ToString().Trim()) > 0)
                        {
                            // Looks up which header owns the referenced line. A row is removed
                            // only when that owner is the header being deleted. If the source line
                            // no longer exists, the query is empty and the row stays.
                            dtSearch = s1_class.select(@"select tbl_F_Aglm.ID_tbl_F from tbl_F_Aglm
                                                    where tbl_F_Aglm.Type_tbl_F=N'tbl_F_Kh' and tbl_F_Aglm.ID_tbl_F_Aglm=" + long.Parse(dgMavad["ID_tbl_F_Aglm_Ref_Sofa_Tld", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count > 0 && long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()) == long.Parse(dgFactor["ID_tbl_F_Kh", dgFactor.CurrentRow.Index].Value.ToString().Trim()))
                            {
                                // A positive ID_tbl_F_Aglm means the copied row is itself stored,
                                // so its record is deleted before the grid row is removed.
                                if (long.Parse(dgMavad["ID_tbl_F_Aglm", i].Value.ToString().Trim()) > 0)
                                {
                                    Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dgMavad["ID_tbl_F_Aglm", i].Value.ToString().Trim());
                                    Aglam_Factor_class.Delete();
                                }

                                RowMavad = dgMavad.Rows[i];
                                dgMavad.Rows.Remove(RowMavad);
                                i--;
                            }
                        }
                    }

                    // dgFactor.CurrentRow is still the header row here, because removing dgMavad
                    // rows does not move dgFactor's selection.
                    RowMavad = dgFactor.Rows[dgFactor.CurrentRow.Index];
                    dgFactor.Rows.Remove(RowMavad);
                    dgMavad_CellEndEdit(null, null);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید",
                    "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Writes the 1-based row number into cell 0 on every formatting pass, and shows the three
        /// amount columns with thousand separators and no decimals. For example, 1234567.8 is shown
        /// as "1,234,568".
        /// </summary>
        private void dgFactor_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                dgFactor.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                if (e.ColumnIndex == dgFactor["J_F_Kh", e.RowIndex].ColumnIndex
                || e.ColumnIndex == dgFactor["J_Hz_F_Kh", e.RowIndex].ColumnIndex
                || e.ColumnIndex == dgFactor["Tkh_A_F_Kh", e.RowIndex].ColumnIndex)
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید",
                    "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void dgFactor_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Returns true only when three things hold: every dgFactor header still exists, every
        /// referenced source line still exists, and every dgMavad row uses the store selected in
        /// cmbAnbar_Mavad. It stops at the first failure and reports the 1-based row number. Empty
        /// grids pass, and so does the form.
        /// </summary>
        private bool Check_Factor()
        {
            try
            {
                int i = 0;

                for (i = 0; i < dgFactor.Rows.Count; i++)
                {
                    dtSearch = Send_sofaresh_class.select(@"select ID_tbl_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + long.Parse(dgFactor["ID_tbl_F_Kh", i].Value.ToString()));
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در ردیف " + (i + 1).ToString() + " توسط فرم دیگری حذف شده است ",
                            "خطا", "تایید",
                            "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                for (i = 0; i < dgMavad.Rows.Count; i++)
                {
                    // Hand-added rows have reference 0 and skip the existence check, but they are
                    // still subject to the store check below.
                    if (long.Parse(dgMavad["ID_tbl_F_Aglm_Ref_Sofa_Tld", i].Value.ToString()) > 0)
                    {
                        dtSearch = Send_sofaresh_class.select(@"select ID_tbl_F_Aglm from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dgMavad["ID_tbl_F_Aglm_Ref_Sofa_Tld", i].Value.ToString()));
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مواد وارد شده در ردیف " + (i + 1).ToString() + " برای فاکتور خرید، از لیست اقلام فاکتور خرید حذف شده است ",
                                "خطا", "تایید",
                                "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }

                    // cmbAnbar_Mavad_SelectedIndexChanged moves only hand-added rows to a new
                    // store, so a copied row whose source store differs from the selection fails
                    // here. A null SelectedValue throws, and the catch returns false.
                    if (int.Parse(dgMavad["ID_tbl_Anbar", i].Value.ToString()) != int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار مواد باید برای تمامی ردیف ها یکسان باشد",
                            "خطا", "تایید",
                            "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                return true;

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید",
                    "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                return false;
            }
        }

        /// <summary>
        /// Fills the unit combo (cell 4) of dgMavad row Row_Index for item ID_tbl_Kala_Str and sets
        /// its value: the unit named by ID_Selected_Vahede, or the item's main unit when that id is
        /// "0".
        /// </summary>
        private void Load_cmbVahed_DG(string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Vahede)
        {
            try
            {
                arr_Vahed = null;
                // dtSearch receives every secondary (Farei) unit name defined in tbl_Zarayeb for
                // the item. dtSearch1 receives at most one main (Asli) unit name.
                dtSearch = Send_sofaresh_class.select(@"select Vahede_Name from tbl_Zarayeb
                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Farei=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                dtSearch1 = Send_sofaresh_class.select(@"select top(1) Vahede_Name from tbl_Zarayeb
                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                // With no units of either kind, a warning is shown, arr_Vahed stays null and the
                // cell is left unchanged.
                if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش برای کالای انتخاب شده، تعریف نشده است",
                        "خطا", "تایید",
                        "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else
                {
                    // The main unit goes last. After the loop, i equals the number of secondary
                    // units, which is exactly the last slot. For example, two secondary units and
                    // one main unit give an array of length 3, with the main unit at index 2. If
                    // secondary units exist but no main unit, Rows[0] throws and the catch shows
                    // the message.
                    arr_Vahed = new string[dtSearch.Rows.Count + dtSearch1.Rows.Count];
                    int i = 0;
                    for (i = 0; i < dtSearch.Rows.Count; i++)
                        arr_Vahed[i] = dtSearch.Rows[i]["Vahede_Name"].ToString();
                    arr_Vahed[i] = dtSearch1.Rows[0]["Vahede_Name"].ToString();
                    DataGridViewComboBoxCell cmb = dgMavad.Rows[Row_Index].Cells[4] as DataGridViewComboBoxCell;
                    cmb.DataSource = arr_Vahed;
                    if (ID_Selected_Vahede != "0")
                    {
                        // Overwrites the shared dtSearch with the name of the preselected unit.
                        dtSearch = Send_sofaresh_class.select(@"select Vahede_Name from tblVahede_Kala where ID_tblVahede_Kala=" + long.Parse(ID_Selected_Vahede));
                        dgMavad["Vahede_Name", Row_Index].Value = dtSearch.Rows[0]["Vahede_Name"].ToString();
                    }
                    else
                        dgMavad["Vahede_Name", Row_Index].Value = arr_Vahed[i];
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید",
                    "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Binds cmbAnbar_Mavad to every tbl_Anbar row and selects the first one if there is any.
        /// It then calls the change handler directly, so txtCode_Anbar and the hand-added rows are
        /// synced even if binding did not raise the event.
        /// </summary>
        private void Load_Cmb_Anbar_Mavad()
        {
            try
            {
                dtAnbar_Mavad = Send_sofaresh_class.select(@"select * from tbl_Anbar");
                cmbAnbar_Mavad.DataSource = dtAnbar_Mavad;
                cmbAnbar_Mavad.DisplayMember = "Name_Anbar";
                cmbAnbar_Mavad.ValueMember = "ID_tbl_Anbar";
                if (dtAnbar_Mavad.Rows.Count > 0) cmbAnbar_Mavad.SelectedIndex = 0;
                cmbAnbar_Mavad_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید",
                    "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void cmbAnbar_Mavad_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the work while binding is incomplete (no ValueMember yet) or when the
                // combo shows no text. Events raised during DataSource assignment therefore do
                // nothing.
                if (cmbAnbar_Mavad.ValueMember != null && cmbAnbar_Mavad.ValueMember != "" && cmbAnbar_Mavad.Text.Trim() != "")
                {
                    dtSearch = Send_sofaresh_class.select(@"select Code_Anbar from tbl_Anbar where ID_tbl_Anbar=" + int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()));
                    // Rows[0] throws if the selected store has no row; the catch shows the
                    // message.
                    txtCode_Anbar.Text = dtSearch.Rows[0]["Code_Anbar"].ToString();

                    // Only rows with a reference id of 0 or less, which are hand-added, follow the
                    // new store. Copied rows keep their source store, and Check_Factor later
                    // rejects them if it differs.
                    for (int i = 0; i < dgMavad.Rows.Count; i++)
                    {
                        if (long.Parse(dgMavad["ID_tbl_F_Aglm_Ref_Sofa_Tld", i].Value.ToString()) <= 0)
                        {
                            dgMavad["ID_tbl_Anbar", i].Value = cmbAnbar_Mavad.SelectedValue;
                            dgMavad["Name_Anbar", i].Value = cmbAnbar_Mavad.Text;
                        }
                    }
                    dgMavad_CellEndEdit(null, null);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید",
                    "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Appends an empty hand-added row for the selected store. It refuses when no store is
        /// chosen, using the same test as cmbAnbar_Mavad_SelectedIndexChanged.
        /// </summary>
        private void btnAdd_Mavad_Click(object sender, EventArgs e)
        {
            if (cmbAnbar_Mavad.ValueMember == null || cmbAnbar_Mavad.ValueMember == "" || cmbAnbar_Mavad.Text.Trim() == "")
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار مواد انتخاب نشده است",
                    "خطا", "تایید",
                    "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }

            // The row gets the store name and id from the combo, zeros in the numeric and id cells
            // (including reference 0, so it follows later store changes), null in the unit combo
            // and "False" as its last value.
            dgMavad.Rows.Add("", "", "", cmbAnbar_Mavad.Text, null, "0", "0", "0", "0", "0", "0", "0", "0", "0", cmbAnbar_Mavad.SelectedValue, "0", "0", "0", "0", "False");
            dgMavad_CellEndEdit(null, null);
            dgMavad.Focus();
        }

        /// <summary>
        /// Deletes the current dgMavad row after confirmation and a permission check. Stored rows
        /// are also deleted in the database, and the parent's last-update stamp is refreshed.
        /// </summary>
        private void btnDel_Mavad_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgMavad.Rows.Count > 0)
                {
                    DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید",
                        "پرســـش", "خیر",
                        "بله", "انصراف",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                    // As with the other delete, a Yes result aborts.
                    if (Result == DialogResult.Yes)
                        return;

                    DataRow dr = GlobalVars.userr_class.GetUserPermission("itmSend_Tld_Sofaresh_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "کاربر مجوز ثبت و ویرایش ارسال به تولید سفارشی را ندارد",
                            "خطا", "تایید",
                            "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // A nonzero ID_tbl_F_Aglm means the row is stored. A row with zero exists only
                    // in the grid and is simply removed below.
                    if (long.Parse(dgMavad["ID_tbl_F_Aglm", dgMavad.CurrentRow.Index].Value.ToString().Trim()) != 0)
                    {
                        if (Send_sofaresh_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Send_Tld_Sofaresh1) == false)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return;
                        }
                        // Convert.ToBoolean accepts "True" or "False" in any letter case; other
                        // text throws and goes to the catch. A true Spnd_tbl_F blocks the delete,
                        // and the message reports the row as carried over from the previous fiscal
                        // year.
                        if (Convert.ToBoolean(dgMavad["Spnd_tbl_F", dgMavad.CurrentRow.Index].Value.ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".ردیف مواد انتخاب شده از سال مالی قبل منتقل شده است",
                            "خطا", "تایید",
                            "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Delete, timestamp update and dt_Old_Update reload follow the same order
                        // as in btnDell_Factor_Click, so the next concurrency check compares
                        // against this write.
                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dgMavad["ID_tbl_F_Aglm", dgMavad.CurrentRow.Index].Value.ToString().Trim());
                        Aglam_Factor_class.Delete();

                        Send_sofaresh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Send_sofaresh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = ID_tbl_Send_Tld_Sofaresh1;
                        Send_sofaresh_class.Update_LastUp();

                        dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Send_Tld_Sofaresh1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Send_Tld_Sofaresh", "frmSend_Tld_Sofaresh");
                    }

                    // CurrentRow still refers to the row that was checked above, so the same row
                    // that was deleted in the database is removed from the grid.
                    DataGridViewRow RowMavad = dgMavad.Rows[dgMavad.CurrentRow.Index];
                    dgMavad.Rows.Remove(RowMavad);
                    dgMavad_CellEndEdit(null, null);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید",
                    "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


    }
}
