/*
 * Deletes, edits and shows the received cheques in the DGChek grid, and handles the cash-box
 * amount fields of the receipt form. A click on the delete column runs a chain of guards, one
 * after another. The guards cover the moved-from-previous-year flag, opening documents, the form's
 * update snapshot, bank or cash-box balance, spending in a payment sheet, and status documents.
 * Only when all pass does the handler delete the cheque's status documents, status rows and cheque
 * record, then trim the cached dt_Old_V_ch and dt_Old_Chek in step with the grid. A double-click
 * opens the cheque editor and reloads that grid row from the database. The methods share dtSearch
 * and dtSearch1 as scratch tables, so each query overwrites the last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Sockets;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
using DevComponents.DotNetBar;
using System.Security.Policy;
using RestSharp;
using Newtonsoft.Json.Linq;
using System.Net.NetworkInformation;
namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmDaryaft : Form
    {
        /// <summary>
        /// Returns true when deleting the cheque at Index_Row is allowed by the balance of the bank
        /// account or cash box it last went to. Index_Row points both into the dt_Old_V_ch array
        /// and at the DGChek row, so the two must stay aligned. The bank check and the cash-box
        /// check follow the same steps and differ only in the procedure queried and the message
        /// shown.
        /// </summary>
        bool Check_Mnd_Bank_Sandog_Befor_Deleting(int Index_Row)
        {
            try
            {
                // Without a cached status history there is nothing to check, so deletion is
                // allowed.
                if (dt_Old_V_ch == null) return true;
                // A grid row beyond the cached array, such as a cheque added after the cache was
                // built, is allowed through.
                if (dt_Old_V_ch.Length <= Index_Row) return true;
                // Both tests below also require i to be the last index, so only the newest status
                // row is examined. Because the loop starts at 1, a history with a single row is
                // never examined.
                for (int i = 1; i < dt_Old_V_ch[Index_Row].Rows.Count; i++)
                {
                    // Last status rdoPas_Shode: the balance comes from the bank account found by
                    // Code_Hesab_Sarfasl_Tafsil_Kh_Chek.
                    if (dt_Old_V_ch[Index_Row].Rows[i]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Shode" && dt_Old_V_ch[Index_Row].Rows.Count - 1 == i)
                    {
                        // The result replaces dtSearch, which the calling handler also uses, so
                        // callers must re-query after this method returns.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select_By_Code_Hesab_Tafsil_Hesab", 0,
                            Global_ID_tbl_SalMaly,
                            dt_Old_V_ch[Index_Row].Rows[i]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString(), "frmDaryaft");

                        // Tempp is the balance left after taking out the cheque amount. The grid
                        // amount has its separators stripped first: Mnd 5000000 and a cell of
                        // "7,000,000" give -2000000.
                        Tempp = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) -
                                double.Parse(((DataGridView)DGChek)["Mablagh_Chek", Index_Row].Value.ToString().Trim().Replace(",", ""));

                        // A negative result blocks deletion outright when Alw_To_Mnus is false.
                        if (Tempp < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                "امکان حذف چک وجود ندارد زیرا چک در وضعیت پاس شده به یک حساب بانکی می باشد، و با این کار موجودی حساب بانکی منفی می شود. و حساب بانکی اجازه موجودی منفی را ندارد"
                                , "خطا", "تایید", "بله", "انصراف");
                            return false;
                        }
                        // When Alw_To_Mnus is true, the user is asked instead of being refused.
                        if (Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            DialogResult result =
                                FarsiMessageBox.MsgBox.ShowMessage(0,
                                    "با حذف چک که در وضعیت پاس شده می باشد، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید",
                                    "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            // A Yes result blocks the deletion; any other answer lets the loop go
                            // on and the method return true.
                            if (result == DialogResult.Yes) return false;
                        }
                    }

                    // Last status rdoNagdi: the same test runs against the cash box, queried
                    // through Proc_tbl_Sandog.
                    if (dt_Old_V_ch[Index_Row].Rows[i]["rdoEnglish_V_Ch"].ToString() == "rdoNagdi" && dt_Old_V_ch[Index_Row].Rows.Count - 1 == i)
                    {
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select_By_Code_Hesab_Tafsil_Sandog", 0,
                            Global_ID_tbl_SalMaly,
                            dt_Old_V_ch[Index_Row].Rows[i]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString(), "frmDaryaft");

                        // Same derivation as for the bank: cash-box balance minus the
                        // comma-stripped grid amount.
                        Tempp = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) -
                                double.Parse(((DataGridView)DGChek)["Mablagh_Chek", Index_Row].Value.ToString().Trim().Replace(",", ""));

                        if (Tempp < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                "امکان حذف چک وجود ندارد زیرا چک در وضعیت نقدی به یک صندوق می باشد، و با این کار موجودی صندوق منفی می شود. و صندوق اجازه موجودی منفی را ندارد"
                                , "خطا", "تایید", "بله", "انصراف");
                            return false;
                        }
                        if (Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            DialogResult result =
                                FarsiMessageBox.MsgBox.ShowMessage(0,
                                    "با حذف چک که در وضعیت نقدی می باشد، موجودی صندوق منفی می شود، و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید",
                                    "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            // As with the bank case, Yes stops the deletion.
                            if (result == DialogResult.Yes) return false;
                        }

                    }

                }


                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as an empty dtSearch or an unparsable amount, is shown and
                // counts as "do not delete".
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
        /// <summary>
        /// Handles a click in the delete column of DGChek. The checks run in a fixed order and any
        /// one of them can end the handler before anything is deleted. Deletion starts only after
        /// every status document has passed its checks.
        /// </summary>
        private void DGChek_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks (RowIndex -1) and an empty grid are ignored.
                if (((DataGridView)DGChek).Rows.Count <= 0 || e.RowIndex < 0) return;
                // Only a selected clmDel_DGChek cell on the current row starts a deletion.
                if (((DataGridView)DGChek)["clmDel_DGChek", ((DataGridView)DGChek).CurrentRow.Index].Selected)
                {
                    DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0,
                        "چک انتخاب شده به همراه تمامی وضعیت هایش و سند های مربوط به آنها حذف می شود، آیا مطمئن هستید؟",
                        "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    // The deletion goes ahead only on a No result from this dialog.
                    if (Result == DialogResult.No)
                    {
                        // A cheque whose Trans_Frm_Old_DCh is true cannot be deleted here.
                        if (Convert.ToBoolean(((DataGridView)DGChek)["Trans_Frm_Old_DCh", ((DataGridView)DGChek).CurrentRow.Index].Value.ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                "امکان حذف چک وجود ندارد، چک از سال مالی گذشته انتقال یافته است",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // This fetches the Eftetahye documents of the current fiscal year. Any
                        // such document blocks deletion, but only when chkUse_AvalD is checked.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly,
                            "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");

                        if (dtSearch.Rows.Count > 0 && chkUse_AvalD.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                "امکان حذف چک وجود ندارد، چک در سند افتتاحیه استفاده شده است", "خطا",
                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // For a saved receipt (ID_tbl_DA1 positive), a failed
                        // Chek_AllReady_Updated test against dt_Old_Update closes the form with
                        // Close_This_Page_Without_Update set instead of deleting.
                        if (ID_tbl_DA1 > 0)
                        {
                            if (!da_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_DA1))
                            {
                                Close_This_Page_Without_Update = "Close_Without_Update"; Close();
                                return;
                            }
                        }
                        
                        // The balance check runs before the queries below because it overwrites
                        // dtSearch.
                        if (!Check_Mnd_Bank_Sandog_Befor_Deleting(((DataGridView)DGChek).CurrentRow.Index)) return;

                        // Any tbl_Khrj_Ch row for this cheque means it was spent in a payment
                        // sheet. The cheque id comes through long.Parse, so only a number reaches
                        // the query text.
                        dtSearch =
                            v_ch_class.select(
                                "select ID_tbl_PA,Title_SalMaly from tbl_Khrj_Ch " +
                                "                       inner join tbl_SalMaly on tbl_Khrj_Ch.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly " +
                                "                       where ID_tbl_Daryaft_Chek=" + long.Parse(((DataGridView)DGChek)["ID_tbl_Daryaft_Chek", ((DataGridView)DGChek).CurrentRow.Index].Value
                                    .ToString()));
                        // The message names the ID_tbl_PA and Title_SalMaly of the first matching
                        // row only.
                        if (dtSearch.Rows.Count > 0)
                        {
                            string Str = " ،امکان حذف این چک امکان پذیر نمی باشید " + Environment.NewLine;
                            Str += " چک در برگه پرداخت به شماره " + dtSearch.Rows[0]["ID_tbl_PA"] + Environment.NewLine;
                            Str += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"] + Environment.NewLine;
                            Str += " .خرج شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Str, "خطا",
                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // Loads the status documents of this cheque, which the two loops below
                        // first check and then delete.
                        dtSearch = s1_class.select("select ID_tbl_S1 from tbl_V_Ch where ID_tbl_Daryaft_Chek=" +
                                                    long.Parse(((DataGridView)DGChek)["ID_tbl_Daryaft_Chek", ((DataGridView)DGChek).CurrentRow.Index].Value.ToString()));

                        // Row 0 of the result is skipped here and in the deletion loop, so both
                        // loops cover the same documents.
                        for (int i = 1; i < dtSearch.Rows.Count; i++)
                        {
                            dtSearch1 =
                                Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11",
                                    long.Parse(dtSearch.Rows[i]["ID_tbl_S1"].ToString()), Global_ID_tbl_SalMaly, "", "frmDaryaft");

                            // A document whose first row's Vazyat_S1 equals the literal tested
                            // here blocks the whole deletion.
                            if (dtSearch1.Rows.Count > 0 && dtSearch1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0,
                                    "سند وضعیت چک قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید",
                                    "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // Every row of the document must carry Created_By_Tb_N_S2 =
                            // "tbl_V_Ch"; a single row with any other value blocks deletion.
                            for (int j = 0; j < dtSearch1.Rows.Count; j++)
                            {
                                if (dtSearch1.Rows[j]["Created_By_Tb_N_S2"].ToString() != "tbl_V_Ch")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                 "امکان حذف سند وضعیت چک وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید",
                                         "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }

                        }

                        // This runs only after every document passed the loop above, so a blocked
                        // check leaves nothing half deleted.
                        for (int i = 1; i < dtSearch.Rows.Count; i++)
                        {
                            // Attachments and S2 rows keyed by the document id are removed first,
                            // then the S1 document itself.
                            files_S1_class._ID_tbl = long.Parse(dtSearch.Rows[i]["ID_tbl_S1"].ToString());
                            files_S1_class._Typ_Tbl = "tbl_S1";
                            files_S1_class.delete_By_ID_Typ_tbl();
                            s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[i]["ID_tbl_S1"].ToString());
                            s2_class.Delete_By_ID_tbl_S1();
                            s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[i]["ID_tbl_S1"].ToString());
                            s1_class.Delete();
                        }
                        // Once the documents are gone, the status rows and then the cheque record
                        // are deleted by ID_tbl_Daryaft_Chek.
                        v_ch_class._ID_tbl_Daryaft_Chek = long.Parse(((DataGridView)DGChek)["ID_tbl_Daryaft_Chek", ((DataGridView)DGChek).CurrentRow.Index].Value.ToString());
                        v_ch_class.Delete_By_ID_tbl_Daryaft_Chek();
                        daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(((DataGridView)DGChek)["ID_tbl_Daryaft_Chek", ((DataGridView)DGChek).CurrentRow.Index].Value.ToString());
                        daryaft_Chek_class.Delete();

                        // The row is captured before removal because CurrentRow moves once it is
                        // gone.
                        DataGridViewRow Selected = ((DataGridView)DGChek).Rows[((DataGridView)DGChek).CurrentRow.Index];
                        // The cached row and history of the deleted cheque go with its grid row,
                        // so the later cheques keep their positions.
                        if (dt_Old_V_ch != null && Selected.Index < dt_Old_V_ch.Length)
                        {
                            // An array cannot shrink, so it is copied to a list, the entry
                            // removed, and converted back.
                            List<DataTable> Old_V_ch = new List<DataTable>(dt_Old_V_ch);
                            Old_V_ch.RemoveAt(Selected.Index);
                            dt_Old_V_ch = Old_V_ch.ToArray();
                            // dt_Old_Chek loses the same index, keeping it aligned with
                            // dt_Old_V_ch and the grid.
                            dt_Old_Chek.Rows.RemoveAt(Selected.Index);
                        }
                    ((DataGridView)DGChek).Rows.Remove(Selected);

                    // With no cheques left, cmbType_Daryaft is unlocked again and both caches are
                    // reset.
                    if (!(((DataGridView)DGChek).Rows.Count > 0))
                    {
                        cmbType_Daryaft.Enabled = true; 
                        dt_Old_Chek.Clear(); dt_Old_V_ch = null;
                    }
                    // For a saved receipt, the last-update date (Shamsi) and time are stamped on
                    // tbl_DA.
                    if (ID_tbl_DA1 > 0)
                    {
                        da_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        da_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        da_class._ID_tbl_DA = ID_tbl_DA1;
                        da_class.Update_LastUp();
                        // dt_Old_Update is reloaded after the stamp, so the next
                        // Chek_AllReady_Updated call sees the stamp this form just wrote.
                        dt_Old_Update = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_DA1,
                            Global_ID_tbl_SalMaly, "tbl_DA", "frmDaryaft");
                    }
                    // Totals and remaining-cheque figures are recomputed from the grid after the
                    // row is gone.
                    Calculate_J_DA();
                            Calculate_Ras_Check();
                    }
                }
            }
            catch (Exception ex)
            {
                // Totals are recomputed even on failure, since the grid or caches may already have
                // changed.
                Calculate_J_DA();
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
          
        }
        /// <summary>
        /// Opens the cheque editor for the double-clicked row, then rewrites that row from the
        /// database. Afterwards it recalculates the totals.
        /// </summary>
        private void DGChek_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (((DataGridView)DGChek).Rows.Count <= 0 || e.RowIndex < 0) return;

                // A zero ID_tbl_Daryaft_Chek skips the editor, but the reload and
                // Calculate_Ras_Check at the end still run.
                if (long.Parse(((DataGridView) DGChek)["ID_tbl_Daryaft_Chek", ((DataGridView) DGChek).CurrentRow.Index]
                        .Value.ToString()) != 0)
                {
                    dtSearch = daryaft_Chek_class.select("select Shomare_Chek from tbl_Daryaft_Chek " +
                                                         "                         where ID_tbl_Daryaft_Chek=" +
                                                         long.Parse(((DataGridView) DGChek)["ID_tbl_Daryaft_Chek",
                                                             ((DataGridView) DGChek).CurrentRow.Index].Value
                                                             .ToString()));
                    // An empty result means the cheque row no longer exists in tbl_Daryaft_Chek,
                    // so nothing is opened.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                            ".چک توسط فرم دیگری حذف شده است",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Same snapshot check as in deletion: a failed test closes the form instead of
                    // opening the editor.
                    if (ID_tbl_DA1 > 0) if (!da_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_DA1))
                        { Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return; }

                    string type_Tbl_Tarfe = "";
                    // If either counter-party field is blank, "tbl_Sarfasl" is passed; otherwise
                    // the type in txtType_Tafsir_In_Sayer is passed.
                    if (cmbTarafHesab.Text.Trim() == "" || txtCode_TarafHesab.Text.Trim() == "")
                        type_Tbl_Tarfe = "tbl_Sarfasl";
                    else type_Tbl_Tarfe = txtType_Tafsir_In_Sayer.Text;

                    // ShowDialog is modal, so the reload below runs only after the editor closes.
                    // txtID_tbl_TarafHesab must hold a number here, or the parse throws into the
                    // catch.
                    new Etelaate_Paye.frmDaryaft_Chek_New(
                        long.Parse(((DataGridView) DGChek)["ID_tbl_Daryaft_Chek", ((DataGridView) DGChek).CurrentRow.Index]
                            .Value.ToString()), long.Parse(txtID_tbl_TarafHesab.Text.Trim()), Typ_DA_Str,
                        type_Tbl_Tarfe, txtDate_DA.Text, int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()),
                        ID_tbl_DA1, chkUse_AvalD.Checked, "frmDaryaft").ShowDialog();


                    // The inner joins need matching bank and branch rows; an empty result makes
                    // Rows[0] throw, which the catch reports.
                    dtSearch =
                       daryaft_Chek_class.select(
                           "select tbl_Daryaft_Chek.Shomare_Chek,tbl_Daryaft_Chek.ID_tbl_DA,tbl_Daryaft_Chek.PN," +
                           "tbl_Daryaft_Chek.Mablagh_Chek,tbl_Daryaft_Chek.Dt_D_Chek,tbl_Daryaft_Chek.Dt_S_Chek," +
                           "tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek,tbl_Daryaft_Chek.Number_Hesab_Chek,tbl_Daryaft_Chek.Trans_Frm_Old_DCh," +
                           "tbl_Bank.Name_Bank,tbl_BanchBank.Name_BanchBank  " +
                           "from tbl_Daryaft_Chek " +
                           "                   INNER JOIN tbl_Bank ON tbl_Daryaft_Chek.ID_tbl_Bank=tbl_Bank.ID_tbl_Bank  " +
                           "                   INNER JOIN tbl_BanchBank ON tbl_Daryaft_Chek.ID_tbl_BanchBank=tbl_BanchBank.ID_tbl_BanchBank " +
                           "where ID_tbl_Daryaft_Chek=" + long.Parse(((DataGridView) DGChek)["ID_tbl_Daryaft_Chek", ((DataGridView) DGChek)
                               .CurrentRow.Index].Value.ToString()));

                    ((DataGridView) DGChek)["Shomare_Chek", ((DataGridView) DGChek).CurrentRow.Index].Value =
                        dtSearch.Rows[0]["Shomare_Chek"].ToString();
                    ((DataGridView) DGChek)["PN", ((DataGridView) DGChek).CurrentRow.Index].Value =
                        dtSearch.Rows[0]["PN"].ToString();
                    ((DataGridView) DGChek)["Name_Bank", ((DataGridView) DGChek).CurrentRow.Index].Value =
                        dtSearch.Rows[0]["Name_Bank"].ToString();
                    ((DataGridView) DGChek)["Name_BanchBank", ((DataGridView) DGChek).CurrentRow.Index].Value =
                        dtSearch.Rows[0]["Name_BanchBank"].ToString();
                    ((DataGridView) DGChek)["Mablagh_Chek", ((DataGridView) DGChek).CurrentRow.Index].Value =
                        dtSearch.Rows[0]["Mablagh_Chek"].ToString();
                    ((DataGridView) DGChek)["Dt_D_Chek", ((DataGridView) DGChek).CurrentRow.Index].Value =
                        dtSearch.Rows[0]["Dt_D_Chek"].ToString();
                    ((DataGridView) DGChek)["Dt_S_Chek", ((DataGridView) DGChek).CurrentRow.Index].Value =
                        dtSearch.Rows[0]["Dt_S_Chek"].ToString();
                    ((DataGridView) DGChek)["Number_Hesab_Chek", ((DataGridView) DGChek).CurrentRow.Index].Value =
                        dtSearch.Rows[0]["Number_Hesab_Chek"].ToString();
                        ((DataGridView) DGChek)["Trans_Frm_Old_DCh", ((DataGridView) DGChek).CurrentRow.Index].Value =
                            dtSearch.Rows[0]["Trans_Frm_Old_DCh"].ToString();
                    
                    // Sorted by ID_tbl_V_Ch descending, so row 0 is the newest status; its texts
                    // fill the status columns of the grid row.
                    dtSearch1 =
                                           daryaft_Chek_class.select("select tbl_V_Ch.rdoPersian_V_Ch," +
                                                                     "tbl_V_Ch.Code_Hesab_Sarfasl_Tafsil_Kh_Chek," +
                                                                     "tbl_V_Ch.Name_Hesab_Sarfasl_Tafsil_Kh_Chek " +
                                                                     "from tbl_V_Ch " +
                                                                     "where tbl_V_Ch.ID_tbl_Daryaft_Chek=" + long.Parse(dtSearch.Rows[0]["ID_tbl_Daryaft_Chek"].ToString()) + " order by ID_tbl_V_Ch desc");

                    ((DataGridView)DGChek)["rdoPersian_Chek_Text", ((DataGridView)DGChek).CurrentRow.Index].Value = dtSearch1.Rows[0]["rdoPersian_V_Ch"].ToString(); 
                                           ((DataGridView)DGChek)["Code_Hesab_Sarfasl_Tafsil_Kh_Chek",
                        ((DataGridView)DGChek).CurrentRow.Index].Value =
                        dtSearch1.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                    ((DataGridView)DGChek)["Name_Hesab_Sarfasl_Tafsil_Kh_Chek",
                        ((DataGridView)DGChek).CurrentRow.Index].Value =
                        dtSearch1.Rows[0]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                    
                    // Recomputes totals because the editor may have changed the amount.
                    Calculate_J_DA();
                }

                // A saved receipt reloads its tables through Load_dt, and the remaining-cheque
                // figure is always recomputed.
                if (ID_tbl_DA1 > 0) Load_dt();
                Calculate_Ras_Check();

            }
            catch (Exception ex)
            {
                Calculate_J_DA();
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Runs for every cell paint. It numbers the rows and shows cheque amounts with thousands
        /// separators.
        /// </summary>
        private void DGChek_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            // Column 0 is rewritten with RowIndex + 1, so numbering stays sequential after rows
            // are removed.
            try
            {
                ((DataGridView)DGChek).Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                // The indexer is used only to get the column index of Mablagh_Chek, e.g. 7000000
                // displays as "7,000,000".
                if (e.ColumnIndex == ((DataGridView)DGChek)["Mablagh_Chek", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception ex)
            {
                Calculate_J_DA();
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        /// <summary>
        /// Keeps T_J_DA_Chek grouped in thousands: "1234567" becomes "1,234,567", and an empty box
        /// becomes "0".
        /// </summary>
        private void T_J_DA_Chek_TextChanged(object sender, EventArgs e)
        {
	        try
	        {
	            if (T_J_DA_Chek.Text != string.Empty)
	            {
	                // Commas are stripped before parsing. Setting Text raises this handler again,
	                // but reformatting an already formatted value gives the same string.
	                T_J_DA_Chek.Text = string.Format("{0:N0}", double.Parse(T_J_DA_Chek.Text.Replace(",", "").Trim()));
	                // Assigning Text moves the caret, so it is put back at the end for continued
	                // typing.
	                T_J_DA_Chek.Select(T_J_DA_Chek.TextLength, 0);
	            }
	            else
	                T_J_DA_Chek.Text = "0";
	        }
	        catch (Exception ex)
	        {
	            FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
	                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	        }
        }

        /// <summary>
        /// Fills cmbSandog from tbl_Sandog rows whose State is N'True', showing Name_Sandog and
        /// keeping ID_tbl_Sandog as value.
        /// </summary>
        void Load_cmb_Sandog()
        {
            try
            {

                

                dtSandog = sarfasl_class.select("select * from tbl_Sandog where State=N'True'");
	            cmbSandog.DataSource = dtSandog;
                cmbSandog.DisplayMember = "Name_Sandog";
                cmbSandog.ValueMember = "ID_tbl_Sandog";

                // The first cash box is preselected only when at least one exists.
                if (cmbSandog.Items.Count > 0)
	                cmbSandog.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Paste and cut are suppressed, so only typed characters reach the amount box, and Enter
        /// moves to cmbSandog.
        /// </summary>
        private void TMablagh_Sandog_KeyDown(object sender, KeyEventArgs e)
        {
	        if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X)) 	e.SuppressKeyPress = true;
	        if (e.KeyCode == Keys.Return)
	        {
	            cmbSandog.Focus();
	        }

        }
        /// <summary>
        /// Only digits and backspace (char 8) are accepted, so the comma-stripping parse in the
        /// text handler gets digits.
        /// </summary>
        private void TMablagh_Sandog_KeyPress(object sender, KeyPressEventArgs e)
        {
	        // Any other character is swallowed by setting Handled.
	        if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char) 8) e.Handled = false;
	        else e.Handled = true;
        }
        /// <summary>
        /// Formats T_Mablag_to_S the same way as T_J_DA_Chek_TextChanged, and also recalculates the
        /// receipt total.
        /// </summary>
        private void TMablagh_Sandog_TextChanged(object sender, EventArgs e)
        {
	        try
	        {
	            if (T_Mablag_to_S.Text != string.Empty)
	            {
	                T_Mablag_to_S.Text = string.Format("{0:N0}",double.Parse(T_Mablag_to_S.Text.Replace(",", "").Trim()));
	                T_Mablag_to_S.Select(T_Mablag_to_S.TextLength, 0);
	            }
	            else
	                T_Mablag_to_S.Text = "0";
                // Calculate_J_DA runs on every change, so the total follows the cash-box amount as
                // it is typed.
                Calculate_J_DA();

            }
            catch (Exception ex)
            {
                Calculate_J_DA();
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Enter moves through the cash-box fields in order: amount, cmbSandog, TN_R_S,
        /// TDate_Daryaft_Be_Sandog, txtDC_To_Sandog, and then tab 2 of tabControl2.
        /// </summary>
        private void cmbSandog_KeyDown(object sender, KeyEventArgs e)
        {
	        if (e.KeyCode == Keys.Return)
	        {
	            TN_R_S.Focus();
	        }
        }
        private void TN_R_S_KeyDown(object sender, KeyEventArgs e)
        {
	        if (e.KeyCode == Keys.Return)
	        {
	            TDate_Daryaft_Be_Sandog.Focus();
	        }
        }

        private void TDate_Daryaft_Be_Sandog_KeyDown(object sender, KeyEventArgs e)
        {
	        if (e.KeyCode == Keys.Return)
	        {
	            txtDC_To_Sandog.Focus();
	        }
        }

        private void txtDC_To_Sandog_KeyDown(object sender, KeyEventArgs e)
        {
	        if (e.KeyCode == Keys.Return)
	            tabControl2.SelectedIndex = 2;
	        
        }
        /// <summary>
        /// Opens a new-cash-box dialog and reloads cmbSandog only if that dialog reports success.
        /// </summary>
        private void btnAdd_Sandog_Click(object sender, EventArgs e)
        {
	        // The shared flag is reset first, so an "ok" left by an earlier dialog cannot trigger
	        // a reload.
	        ClassLayer.GlobalVars.Update_Action = "cancel";
	        new EvlaLix.Etelaate_Paye.frmSandog(0).ShowDialog();
	        // A reload resets the selection to the first cash box.
	        if (ClassLayer.GlobalVars.Update_Action == "ok") Load_cmb_Sandog();
        }
        /// <summary>
        /// Same thousands formatting for T_J_Mablag_to_S, but without recomputing the total.
        /// </summary>
        private void T_J_Mablag_to_S_TextChanged(object sender, EventArgs e)
        {
	        try
	        {
	            if (T_J_Mablag_to_S.Text != string.Empty)
	            {
	                T_J_Mablag_to_S.Text = string.Format("{0:N0}", double.Parse(T_J_Mablag_to_S.Text.Replace(",", "").Trim()));
	                T_J_Mablag_to_S.Select(T_J_Mablag_to_S.TextLength, 0);
	            }
	            else
	                T_J_Mablag_to_S.Text = "0";
	        }
	        catch (Exception ex)
	        {
	            FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
	                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	        }
        }
    }
}
