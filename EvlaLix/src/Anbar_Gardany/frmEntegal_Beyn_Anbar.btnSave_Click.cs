/*
 * Saves an inter-warehouse stock transfer from this form, either as a new record or as an edit of
 * one already loaded, and posts the matching accounting voucher. After validation, the header row
 * in tbl_EAnb is inserted or updated. Each grid row then yields two tbl_F_Aglm lines: a
 * tbl_EAnb_Down line for the source warehouse and a tbl_EAnb_Up line for the destination, each
 * carrying a remaining quantity, unit cost and value looked up through Proc_Kala. The cost of the
 * outgoing quantities is summed and posted as a two-line voucher that debits the destination
 * warehouse account and credits the source one, after which attachments and a log entry are
 * stored. ID_tbl_EAnb1 picks the mode (zero inserts, anything else edits), and every write reports
 * a bool whose false value is turned into an exception so the catch block rolls back the shared
 * transaction.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data.SqlClient;
using DataLayer;
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using System.Linq;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using RestSharp;
using System.Management;
using System.Security.Cryptography;
using Dropbox.Api;
using Dropbox.Api.Files;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using DorlaRex;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmEntegal_Beyn_Anbar : Form
    {
        /// <summary>
        /// Click handler for saving. Save_Final_Factor ends as "Is_Saved" after a commit and as
        /// "Not_Saved" when validation or a write fails. The edit-mode destination stock check and
        /// the voucher-key error leave the method without assigning it, so it keeps whatever value
        /// it had before.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Grid row indexes whose ID_tbl_F_Aglm cell received a newly inserted line key during
            // this call. Only these rows are touched by the catch block, so cells that already
            // held keys of saved lines before this call keep them.
            System.Collections.Generic.List<int> New_Aglm_Rows = new System.Collections.Generic.List<int>();
            try
            {
                // Running total of quantity times unit cost, added once for each outgoing line.
                // Its rounded value becomes both the debit and the credit of the voucher.
                double Mablagh_Radif = 0;
                // The checks run in this order and the first one that returns false stops the save
                // before any database write, marking it as not done.
                if (Check_TextBoxs() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return;
                }

                if (Check_Exist_Kala_In_Anbar() == false) { Save_Final_Factor = "Not_Saved"; return; }

                // The settings flag chkMnd_Kala_From_Rasid_Havale chooses which of two
                // source-warehouse stock checks runs; the same flag chooses the destination check
                // in the edit branch. Its text must parse as a bool, otherwise Convert throws and
                // the catch block reports the error.
                if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                {
                    if (Check_Mojodi_Kala_In_Anbar_Mabda() == false) { Save_Final_Factor = "Not_Saved"; return; }
                }
                else
                {
                    if (Check_Mojodi_Kala_In_Anbar_Mabda1() == false) { Save_Final_Factor = "Not_Saved"; return; }
                }


                // ID_tbl_EAnb1 holds the key of the transfer on the form. Zero selects the insert
                // path, which stores the new key here on success, so a later save on the same form
                // takes the edit path.
                if (ID_tbl_EAnb1 == 0)
                {
                    // Transfer numbers must be unique within the current fiscal year
                    // (ID_tbl_SalMaly). The number text must parse as Int64; otherwise Parse
                    // throws before anything is written and the catch block shows the error.
                    dtSearch = EntegalAnbar_class.select("select N_EAnb from tbl_EAnb where N_EAnb=" + Int64.Parse(txtN_EAnb.Text.Trim()).ToString() + " AND tbl_EAnb.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".شماره انتقال بین انبار تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtN_EAnb.Focus();
                        txtN_EAnb.SelectAll();


                        Save_Final_Factor = "Not_Saved";
                        return;
                    }

                    // txtDt_Cr_EAnb holds the creation date and time joined by an underscore: for
                    // text A_B, A becomes the date and B the time, for both the header and the
                    // voucher. Text without an underscore makes Dt_Create[1] throw
                    // IndexOutOfRangeException.
                    string[] Dt_Create = txtDt_Cr_EAnb.Text.Split('_');

                    // The combo boxes must have a selection, because SelectedValue is converted to
                    // text and parsed as an int.
                    EntegalAnbar_class._N_EAnb = Int64.Parse(txtN_EAnb.Text.Trim());
                    EntegalAnbar_class._ID_tbl_Anbar_Mbda = int.Parse(cmbAnbar_Mabda.SelectedValue.ToString());
                    EntegalAnbar_class._ID_tbl_Anbar_Mgsd = int.Parse(cmbAnbar_Magsad.SelectedValue.ToString());
                    EntegalAnbar_class._Dc_EAnb = txtDc_EAnb.Text.Trim();
                    EntegalAnbar_class._Dt_EAnb = txtDt_EAnb.Text.Trim();
                    EntegalAnbar_class._Dt_C_EAnb = Dt_Create[0];
                    EntegalAnbar_class._Tm_C_EAnb = Dt_Create[1];
                    // The acting user comes from the first row of the permission table; an empty
                    // table makes this line throw.
                    EntegalAnbar_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // No voucher exists yet; the header is linked to one later by
                    // Update_ID_tbl_S1, once the voucher key is known.
                    EntegalAnbar_class._ID_tbl_S1 = 0;
                    // A false return becomes an exception, so control jumps to the catch block,
                    // which rolls back whatever is pending on DataAccessLayer.objTrans.
                    if (EntegalAnbar_class.Insert_Taransaction() == false) throw new Exception();

                    // The new key is read back by transfer number and fiscal year. Exactly one row
                    // must match; none or more than one aborts the save through the catch block.
                    dtSearch = EntegalAnbar_class.select_Taransaction("select ID_tbl_EAnb from tbl_EAnb where N_EAnb=" + Int64.Parse(txtN_EAnb.Text.Trim()).ToString() + " AND tbl_EAnb.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0) throw new Exception();
                    if (dtSearch.Rows.Count == 1) ID_tbl_EAnb1 = long.Parse(dtSearch.Rows[0]["ID_tbl_EAnb"].ToString());
                    if (dtSearch.Rows.Count > 1) throw new Exception();

                    // Each grid row is one item. Tedad_Radif_Str[i] supplies its quantity in step
                    // with the grid rows, so that array needs an entry for every row.
                    for (int i = 0; i < dg.Rows.Count; i++)
                    {
                        #region ثبت تفصیل انتقال بین انبار مبداء


                        //دیکرمنت کردن موجودی انبار مبداء
                        Aglam_Factor_class._ID_tbl_Kala = Int64.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                        // Source-side line: same item and unit as the grid row, but booked against
                        // the source warehouse.
                        Aglam_Factor_class._ID_tbl_Anbar = int.Parse(cmbAnbar_Mabda.SelectedValue.ToString());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                        Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                        // The amount fields from _Fi_Bed_Haz to _M_AV_Radf_K are zeroed; on
                        // transfer lines cost is carried only by the Mnd_ fields set below.
                        Aglam_Factor_class._Fi_Bed_Haz = 0;
                        Aglam_Factor_class._Fi_Ba_Haz = 0;
                        Aglam_Factor_class._M_T_Radf_K = 0;
                        Aglam_Factor_class._D_T_Radf_K = 0;
                        Aglam_Factor_class._MA_Radf_K = 0;
                        Aglam_Factor_class._AV_Radf_K = 0;
                        Aglam_Factor_class._M_AV_Radf_K = 0;
                        // V_Asl and V_Fare are copied from the grid row, so a cell that does not
                        // parse as a double throws and aborts the save.
                        Aglam_Factor_class._V_Asl = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                        Aglam_Factor_class._V_Fare = double.Parse(dg["V_Fare", i].Value.ToString().Trim());
                        Aglam_Factor_class._M_KHLS = 0;
                        // Both Tedad and Tedad_Sadere carry the moved quantity on this line; the
                        // destination line below sets Tedad_Sadere to zero.
                        Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Str[i];
                        Aglam_Factor_class._Fi_Sadere = 0;
                        Aglam_Factor_class._Mablagh_Sadere = 0;
                        // The three Mnd_ fields are reset because the same class instance is
                        // reused for every line. If neither lookup below returns a row, the line
                        // is saved with zero balances and adds nothing to Mablagh_Radif.
                        Aglam_Factor_class._Mnd_Megdar = 0;
                        Aglam_Factor_class._Mnd_Fi = 0;
                        Aglam_Factor_class._Mnd_Mablagh = 0;

                        // First balance lookup for this item, limited to records dated on or
                        // before the transfer date. Single quotes in the date are doubled so the
                        // value stays inside its quoted literal. Its first row supplies Mnd_Fi,
                        // Mnd_Megdar and Mnd_Mablagh.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                        "Select_Last_Bah_Kala_to_next_year", GlobalVars.Global_ID_tbl_SalMaly, 0, 0,
                        "AND ID_tbl_Kala = " + dg["ID_tbl_Kala", i].Value.ToString() + "@where Datee<=N'" + txtDt_EAnb.Text.Replace("'", "''") + "'", "frmEntegal_Beyn_Anbar");


                        // Fallback lookup keyed by fiscal year and item, used only when the first
                        // lookup is empty; its Last_Bah_Tam_Kala takes the place of Mnd_Fi and
                        // Avl_Td_Kala the place of Mnd_Megdar.
                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                        "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, Int64.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()),
                        0, "", "frmEntegal_Beyn_Anbar");

                        // Only the first row of whichever lookup has rows is used. The cost added
                        // to the voucher total is the quantity times that row's unit cost.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Mablagh_Radif += Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            // The remaining quantity is written only when positive. Example:
                            // balance 30 at unit cost 5000 with value 150000, moving 10, stores
                            // Mnd_Megdar 20 and Mnd_Mablagh 100000 and adds 50000 to
                            // Mablagh_Radif; moving 30 or more leaves both at their reset value of
                            // zero.
                            if (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[i] > 0) Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[i];
                            // The remaining value is rounded to a whole number both for the
                            // positivity test and for the stored value.
                            if (Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())) > 0) Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            // Same rules as the branch above, applied to the columns of the
                            // fallback row.
                            Mablagh_Radif += Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            if (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[i] > 0) Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[i];
                            if (Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())) > 0) Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                        }

                        // Each line points to the transfer header through ID_tbl_F and is typed
                        // tbl_EAnb_Down. Later queries in this method filter on these type strings
                        // to tell source lines from destination lines.
                        Aglam_Factor_class._ID_tbl_F = ID_tbl_EAnb1;
                        Aglam_Factor_class._Type_tbl_F = "tbl_EAnb_Down";
                        Aglam_Factor_class._Spnd_tbl_F = false;
                        if (Aglam_Factor_class.Insert_Taransaction() == false) throw new Exception();
                        #endregion
                        #region ثبت تفصیل انتقال بین انبار مقصد

                        //انکرمنت کردن موجودی انبار مقصد
                        Aglam_Factor_class._ID_tbl_Kala = Int64.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                        // Destination-side line for the same item and quantity, booked against the
                        // destination warehouse.
                        Aglam_Factor_class._ID_tbl_Anbar = int.Parse(cmbAnbar_Magsad.SelectedValue.ToString());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                        Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                        Aglam_Factor_class._Fi_Bed_Haz = 0;
                        Aglam_Factor_class._Fi_Ba_Haz = 0;
                        Aglam_Factor_class._M_T_Radf_K = 0;
                        Aglam_Factor_class._D_T_Radf_K = 0;
                        Aglam_Factor_class._MA_Radf_K = 0;
                        Aglam_Factor_class._AV_Radf_K = 0;
                        Aglam_Factor_class._M_AV_Radf_K = 0;
                        Aglam_Factor_class._V_Asl = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                        Aglam_Factor_class._V_Fare = double.Parse(dg["V_Fare", i].Value.ToString().Trim());
                        Aglam_Factor_class._M_KHLS = 0;
                        // Tedad_Sadere stays zero here, unlike the source line, which carries the
                        // quantity in that field.
                        Aglam_Factor_class._Tedad_Sadere = 0;
                        Aglam_Factor_class._Fi_Sadere = 0;
                        Aglam_Factor_class._Mablagh_Sadere = 0;
                        Aglam_Factor_class._Mnd_Megdar = 0;
                        Aglam_Factor_class._Mnd_Fi = 0;
                        Aglam_Factor_class._Mnd_Mablagh = 0;


                        // The same two lookups are repeated for the destination line, now issued
                        // after the source line above has been written.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                        "Select_Last_Bah_Kala_to_next_year", GlobalVars.Global_ID_tbl_SalMaly, 0, 0,
                        "AND ID_tbl_Kala = " + dg["ID_tbl_Kala", i].Value.ToString() + "@where Datee<=N'" + txtDt_EAnb.Text.Replace("'", "''") + "'", "frmEntegal_Beyn_Anbar");


                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                        "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, Int64.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()),
                        0, "", "frmEntegal_Beyn_Anbar");

                        if (dtSearch.Rows.Count > 0)
                        {
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            // On the destination side quantity and value are added with no lower
                            // bound, and Mnd_Fi keeps the looked-up unit cost. Example: balance 30
                            // at 5000 with value 150000, receiving 10, stores Mnd_Megdar 40 and
                            // Mnd_Mablagh 200000. Nothing is added to Mablagh_Radif here, so each
                            // unit is costed once.
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Tedad_Radif_Str[i];
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            // Same addition applied to the fallback row when the first lookup was
                            // empty.
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Str[i];
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                        }

                        Aglam_Factor_class._ID_tbl_F = ID_tbl_EAnb1;
                        // The tbl_EAnb_Up type marks this as the destination line; its key is what
                        // the grid keeps for the row.
                        Aglam_Factor_class._Type_tbl_F = "tbl_EAnb_Up";
                        Aglam_Factor_class._Spnd_tbl_F = false;
                        if (Aglam_Factor_class.Insert_Taransaction() == false) throw new Exception();

                        // Reads back the newest tbl_EAnb_Up line of this transfer (highest
                        // ID_tbl_F_Aglm) and stores its key in the grid, so a later edit updates
                        // this line instead of inserting another. Rows[0] requires the insert
                        // above to have produced a row.
                        dtSearch = EntegalAnbar_class.select_Taransaction("select ID_tbl_F_Aglm from tbl_F_Aglm where ID_tbl_F=" + ID_tbl_EAnb1.ToString() + " AND Type_tbl_F=N'tbl_EAnb_Up' order by ID_tbl_F_Aglm desc");
                        dg["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                        // Recorded so the catch block can clear this cell if the transaction is
                        // rolled back.
                        New_Aglm_Rows.Add(i);
                        #endregion

                    }

                    #region ثبت سند

                    // Voucher number: one past the highest Number_S1 in the fiscal year. Example:
                    // highest 57 gives 58.
                    Int64 Number_S1 = 0;
                    int IsData = 1;
                    while (IsData == 1)
                    {
                        dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                        // When the year has no vouchers MAX returns NULL, which reads as an empty
                        // string, and numbering starts at 2.
                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "") Number_S1 = Int64.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                        else Number_S1 = 2;

                        // The loop repeats both queries until the candidate number is not found in
                        // tbl_S1 for this fiscal year.
                        dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Number_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0) IsData = 1;
                        else IsData = 0;

                    }
                    IsData = 1;
                    // Voucher key: drawn from the SQL Server sequence named Seq_ID_tbl_S1_
                    // followed by the fiscal-year ID, so fiscal year 3 uses Seq_ID_tbl_S1_3.
                    while (IsData == 1)
                    {
                        string Seq_ID_tbl_S1_Name = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                        dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Seq_ID_tbl_S1_Name + " AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Variable_ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                            // A drawn value already present in tbl_S1 for this year is discarded
                            // and another is drawn, so the loop ends on the first unused key.
                            dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                            if (dtSearch.Rows.Count > 0)
                            {
                                IsData = 1;
                                Variable_ID_tbl_S1 = 0;
                            }
                            else IsData = 0;
                        }
                        else
                        {
                            // Reached only when the sequence query returns no row; the message is
                            // shown and the method returns from here.
                            MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    // The new key is shown on the form, and Variable_ID_tbl_S1 keeps it as the
                    // voucher that the edit path later updates.
                    txtAtf_Sanad.Text = Variable_ID_tbl_S1.ToString();

                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s1_class._Number_S1 = Number_S1;
                    // The voucher carries the transfer date and the current clock time; its
                    // creation date and time come from the same Dt_Create parts as the header.
                    s1_class._Date_S1 = txtDt_EAnb.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._Desc_S1 = " انتقال بین انبار به شماره " + txtN_EAnb.Text.Trim();

                    // The type fields and the status string are the same for every voucher posted
                    // from this form.
                    s1_class._Type_ES1 = "Sayer";
                    s1_class._Type_S1 = "سایر سیستم ها";
                    s1_class._Vazyat_S1 = "موقت";
                    // The voucher total equals each of its two lines. For example, 10 units at
                    // 5000 give 50000.
                    s1_class._J_S1 = Math.Round(Mablagh_Radif);
                    s1_class._Date_C_S1 = Dt_Create[0];
                    s1_class._Time_C_S1 = Dt_Create[1];
                    s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // The voucher header must exist before its lines are inserted, since each line
                    // below carries its key in _ID_tbl_S1.
                    if (s1_class.Insert_Taransaction() == false) throw new Exception();


                    // Links the transfer header to its voucher now that both keys exist.
                    EntegalAnbar_class._ID_tbl_EAnb = ID_tbl_EAnb1;
                    EntegalAnbar_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (EntegalAnbar_class.Update_ID_tbl_S1() == false) throw new Exception();


                    ////-------- وارد کردن تفصیل سند مربوط به تسویه  حساب سند
                    dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(cmbAnbar_Magsad.SelectedValue.ToString()).ToString());

                    // The destination warehouse row, joined with tbl_Sarfasl on
                    // Code_Hesab_Sarfasl_Moein_Anbar, supplies the names and codes of the debit
                    // line; Rows[0] throws when the join finds no match.
                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                    // The two shorter codes are prefixes of the warehouse account code: for 110203
                    // they are 1102 and 11. A code shorter than four characters makes Substring
                    // throw and the save is rolled back.
                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);

                    // The line is tied to the warehouse record and, through Created_By_Tb_N_S2 and
                    // Created_By_Tb_I_S2, to this transfer; the edit path finds old lines to
                    // delete by the tbl_EAnb marker.
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                    s2_class._Desc_S2 = " انتقال بین انبار به شماره " + txtN_EAnb.Text.Trim();
                    // Debit equals the rounded outgoing cost; the credit line below uses the same
                    // value, so the voucher balances.
                    s2_class._Bedehkar_S2 = Math.Round(Mablagh_Radif);
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "انتقال بین انبار";
                    s2_class._Created_By_Tb_N_S2 = "tbl_EAnb";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_EAnb1;
                    if (s2_class.Insert_Taransaction() == false) throw new Exception();

                    ////-------- وارد کردن تفصیل سند مربوط به تسویه  حساب سند
                    dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(cmbAnbar_Mabda.SelectedValue.ToString()).ToString());

                    // Same lookup for the source warehouse, which receives the credit line. Every
                    // s2_class field is set again because the instance is reused.
                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);

                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                    s2_class._Desc_S2 = " انتقال بین انبار به شماره " + txtN_EAnb.Text.Trim();

                    s2_class._Bedehkar_S2 = 0;
                    // Credit side of the same rounded total that was debited to the destination
                    // warehouse.
                    s2_class._Bestankar_S2 = Math.Round(Mablagh_Radif);
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "انتقال بین انبار";
                    s2_class._Created_By_Tb_N_S2 = "tbl_EAnb";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_EAnb1;
                    if (s2_class.Insert_Taransaction() == false) throw new Exception();

                    #endregion

                    #region ثبت فایل های پیوست
                    int Count_Files_F = 0;
                    // Attachments come from GlobalVars.dtPeyvast_Factors; when it is null nothing
                    // is stored. Each row's Byte_Files_F must hold a byte array for the cast to
                    // succeed.
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        Count_Files_F = GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (int i = 0; i < Count_Files_F; i++)
                        {
                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                            // Attachments are keyed by this transfer's ID and the tbl_EAnb type,
                            // which is what the edit path deletes by.
                            files_F_class._ID_tbl_F = ID_tbl_EAnb1;
                            files_F_class._Type_tbl_F = "tbl_EAnb";

                            if (files_F_class.insert_Taransaction() == false) throw new Exception();
                        }
                    }

                    #endregion

                    #region ثبت در تاریخچه

                    // The log text is rebuilt from empty, naming the source and destination
                    // warehouses as shown in the combo boxes and the transfer number.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*انتقال بین انبار*" + Environment.NewLine;
                    log_class._Log_Description += "انبار مبدا : " + cmbAnbar_Mabda.Text + Environment.NewLine;
                    log_class._Log_Description += "انبار مقصد : " + cmbAnbar_Magsad.Text + Environment.NewLine;
                    log_class._Log_Description += "شماره انتقال : " + txtN_EAnb.Text;
                    log_class._Form_Name = "فرم انتقال بین انبار";
                    if (log_class.insert1() == false) throw new Exception();

                 


                    #endregion

                    // Commit happens only after every step above succeeded. objTrans is then
                    // disposed and set to null, so if Load_Dt_Entagal or a later line throws, the
                    // catch block finds no open transaction and skips the rollback.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;



                    // Marks the save as done before the list is reloaded.
                    Save_Final_Factor = "Is_Saved";
                    Load_Dt_Entagal();
                    LState.Text = "انتقال بین انبار ثبت گردید.";
                    return;
                }
                else
                {
                    // Edit path; ID_tbl_EAnb1 is nonzero in every case that reaches this else.
                    if (ID_tbl_EAnb1 != 0)
                    {
                        // Edit also checks stock in the destination warehouse, again choosing one
                        // of two checks by the same setting; a false return leaves the method
                        // before any write.
                        if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                        {
                            if (Check_Mojodi_Kala_In_Anbar_Magsad() == false) return;
                        }
                        else
                        {
                            if (Check_Mojodi_Kala_In_Anbar_Magsad1() == false) return;
                        }

                        // The transfer number and creation stamp are not reassigned on edit; only
                        // warehouses, description, date and user are written.
                        EntegalAnbar_class._ID_tbl_Anbar_Mbda = int.Parse(cmbAnbar_Mabda.SelectedValue.ToString());
                        EntegalAnbar_class._ID_tbl_Anbar_Mgsd = int.Parse(cmbAnbar_Magsad.SelectedValue.ToString());
                        EntegalAnbar_class._Dc_EAnb = txtDc_EAnb.Text.Trim();
                        EntegalAnbar_class._Dt_EAnb = txtDt_EAnb.Text.Trim();
                        EntegalAnbar_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        EntegalAnbar_class._ID_tbl_EAnb = ID_tbl_EAnb1;
                        if (EntegalAnbar_class.Update_Taransaction() == false) throw new Exception();

                        // The last-update stamp is stored separately, with the current date
                        // converted by Tarikh_Shamsi.miladi_to_shamsi.
                        EntegalAnbar_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        EntegalAnbar_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        EntegalAnbar_class._ID_tbl_EAnb = ID_tbl_EAnb1;
                        if (EntegalAnbar_class.Update_LastUp_Taransaction() == false) throw new Exception();


                        #region ثبت تفصیل انتقال بین انبار مبداء
                        // Grid rows are split by their ID_tbl_F_Aglm cell: 0 marks a row with no
                        // saved lines, which gets two new lines as on insert; any other value is
                        // the key of a saved destination line, and both lines of that item are
                        // updated in place.
                        for (int i = 0; i < dg.Rows.Count; i++)
                        {
                            // The cell must parse as a long; an empty or non-numeric cell aborts
                            // the save through the catch block.
                            if (long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim()) == 0)
                            {
                                //دیکرمنت کردن موجودی انبار مبداء
                                Aglam_Factor_class._ID_tbl_Kala = Int64.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                                Aglam_Factor_class._ID_tbl_Anbar = int.Parse(cmbAnbar_Mabda.SelectedValue.ToString());
                                Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                                Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                                Aglam_Factor_class._Fi_Bed_Haz = 0;
                                Aglam_Factor_class._Fi_Ba_Haz = 0;
                                Aglam_Factor_class._M_T_Radf_K = 0;
                                Aglam_Factor_class._D_T_Radf_K = 0;
                                Aglam_Factor_class._MA_Radf_K = 0;
                                Aglam_Factor_class._AV_Radf_K = 0;
                                Aglam_Factor_class._M_AV_Radf_K = 0;
                                Aglam_Factor_class._V_Asl = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                                Aglam_Factor_class._V_Fare = double.Parse(dg["V_Fare", i].Value.ToString().Trim());
                                Aglam_Factor_class._M_KHLS = 0;
                                Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Str[i];
                                Aglam_Factor_class._Fi_Sadere = 0;
                                Aglam_Factor_class._Mablagh_Sadere = 0;
                                Aglam_Factor_class._Mnd_Megdar = 0;
                                Aglam_Factor_class._Mnd_Fi = 0;
                                Aglam_Factor_class._Mnd_Mablagh = 0;


                                // New row inside an edit: the lookups and balance rules match the
                                // insert path, and the row's cost is added to Mablagh_Radif like
                                // every other row.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                                "Select_Last_Bah_Kala_to_next_year", GlobalVars.Global_ID_tbl_SalMaly, 0, 0,
                                "AND ID_tbl_Kala = " + dg["ID_tbl_Kala", i].Value.ToString() + "@where Datee<=N'" + txtDt_EAnb.Text.Replace("'", "''") + "'", "frmEntegal_Beyn_Anbar");


                                dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                                "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, Int64.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()),
                                0, "", "frmEntegal_Beyn_Anbar");

                                if (dtSearch.Rows.Count > 0)
                                {
                                    Mablagh_Radif += Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    if (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[i] > 0) Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[i];
                                    if (Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())) > 0) Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                }
                                else if (dtSearch1.Rows.Count > 0)
                                {
                                    Mablagh_Radif += Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    if (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[i] > 0) Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[i];
                                    if (Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())) > 0) Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                }

                                Aglam_Factor_class._ID_tbl_F = ID_tbl_EAnb1;
                                Aglam_Factor_class._Type_tbl_F = "tbl_EAnb_Down";
                                Aglam_Factor_class._Spnd_tbl_F = false;
                                // Source line inserted for the new row; the destination line
                                // follows before the next grid row.
                                if (Aglam_Factor_class.Insert_Taransaction() == false) throw new Exception();
                                #region ثبت تفصیل انتقال بین انبار مقصد

                                //انکرمنت کردن موجودی انبار مقصد
                                Aglam_Factor_class._ID_tbl_Kala = Int64.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                                Aglam_Factor_class._ID_tbl_Anbar = int.Parse(cmbAnbar_Magsad.SelectedValue.ToString());
                                Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                                Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                                Aglam_Factor_class._Fi_Bed_Haz = 0;
                                Aglam_Factor_class._Fi_Ba_Haz = 0;
                                Aglam_Factor_class._M_T_Radf_K = 0;
                                Aglam_Factor_class._D_T_Radf_K = 0;
                                Aglam_Factor_class._MA_Radf_K = 0;
                                Aglam_Factor_class._AV_Radf_K = 0;
                                Aglam_Factor_class._M_AV_Radf_K = 0;
                                Aglam_Factor_class._V_Asl = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                                Aglam_Factor_class._V_Fare = double.Parse(dg["V_Fare", i].Value.ToString().Trim());
                                Aglam_Factor_class._M_KHLS = 0;
                                Aglam_Factor_class._Tedad_Sadere = 0;
                                Aglam_Factor_class._Fi_Sadere = 0;
                                Aglam_Factor_class._Mablagh_Sadere = 0;
                                Aglam_Factor_class._Mnd_Megdar = 0;
                                Aglam_Factor_class._Mnd_Fi = 0;
                                Aglam_Factor_class._Mnd_Mablagh = 0;


                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                                "Select_Last_Bah_Kala_to_next_year", GlobalVars.Global_ID_tbl_SalMaly, 0, 0,
                                "AND ID_tbl_Kala = " + dg["ID_tbl_Kala", i].Value.ToString() + "@where Datee<=N'" + txtDt_EAnb.Text.Replace("'", "''") + "'", "frmEntegal_Beyn_Anbar");


                                dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                                "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, Int64.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()),
                                0, "", "frmEntegal_Beyn_Anbar");

                                if (dtSearch.Rows.Count > 0)
                                {
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Tedad_Radif_Str[i];
                                    Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                }
                                else if (dtSearch1.Rows.Count > 0)
                                {
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Str[i];
                                    Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                }

                                Aglam_Factor_class._ID_tbl_F = ID_tbl_EAnb1;
                                Aglam_Factor_class._Type_tbl_F = "tbl_EAnb_Up";
                                Aglam_Factor_class._Spnd_tbl_F = false;
                                if (Aglam_Factor_class.Insert_Taransaction() == false) throw new Exception();

                                dtSearch = EntegalAnbar_class.select_Taransaction("select ID_tbl_F_Aglm from tbl_F_Aglm where ID_tbl_F=" + ID_tbl_EAnb1.ToString() + " AND Type_tbl_F=N'tbl_EAnb_Up' order by ID_tbl_F_Aglm desc");
                                // As on insert, the grid keeps the key of the newest destination
                                // line so the next edit updates it.
                                dg["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                                New_Aglm_Rows.Add(i);
                                #endregion
                            }
                            else if (long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim()) != 0)
                            {
                                //دیکرمنت کردن موجودی انبار مبداء
                                Aglam_Factor_class._ID_tbl_Kala = Int64.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                                // Saved row: the fields are rebuilt from the grid exactly as for a
                                // new line, then written over the existing lines instead of
                                // inserted.
                                Aglam_Factor_class._ID_tbl_Anbar = int.Parse(cmbAnbar_Mabda.SelectedValue.ToString());
                                Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                                Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                                Aglam_Factor_class._Fi_Bed_Haz = 0;
                                Aglam_Factor_class._Fi_Ba_Haz = 0;
                                Aglam_Factor_class._M_T_Radf_K = 0;
                                Aglam_Factor_class._D_T_Radf_K = 0;
                                Aglam_Factor_class._MA_Radf_K = 0;
                                Aglam_Factor_class._AV_Radf_K = 0;
                                Aglam_Factor_class._M_AV_Radf_K = 0;
                                Aglam_Factor_class._V_Asl = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                                Aglam_Factor_class._V_Fare = double.Parse(dg["V_Fare", i].Value.ToString().Trim());
                                Aglam_Factor_class._M_KHLS = 0;
                                Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Str[i];
                                Aglam_Factor_class._Fi_Sadere = 0;
                                Aglam_Factor_class._Mablagh_Sadere = 0;
                                Aglam_Factor_class._Mnd_Megdar = 0;
                                Aglam_Factor_class._Mnd_Fi = 0;
                                Aglam_Factor_class._Mnd_Mablagh = 0;


                                // For a saved item, the source lookup excludes every line of this
                                // transfer (both tbl_EAnb_Down and tbl_EAnb_Up match the LIKE
                                // pattern), so the balance is taken without the old quantities and
                                // the new quantity is then subtracted. Example: balance 30
                                // excluding this transfer, new quantity 12, stores 18.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                                "Select_Last_Bah_Kala_to_next_year", GlobalVars.Global_ID_tbl_SalMaly, 0, 0,
                                "AND ID_tbl_Kala = " + dg["ID_tbl_Kala", i].Value.ToString() + " AND ID_tbl_F_Aglm NOT IN (SELECT ID_tbl_F_Aglm FROM tbl_F_Aglm WHERE ID_tbl_F=" + ID_tbl_EAnb1 + " AND Type_tbl_F LIKE N'tbl_EAnb%')@where Datee<=N'" + txtDt_EAnb.Text.Replace("'", "''") + "'", "frmEntegal_Beyn_Anbar");


                                dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                                "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, Int64.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()),
                                0, "", "frmEntegal_Beyn_Anbar");

                                if (dtSearch.Rows.Count > 0)
                                {
                                    // Cost is accumulated for saved rows too, so the rebuilt
                                    // voucher lines cover the whole transfer, not just the rows
                                    // added in this edit.
                                    Mablagh_Radif += Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    if (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[i] > 0) Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[i];
                                    if (Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())) > 0) Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                }
                                else if (dtSearch1.Rows.Count > 0)
                                {
                                    Mablagh_Radif += Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    if (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[i] > 0) Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[i];
                                    if (Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())) > 0) Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                }


                                Aglam_Factor_class._ID_tbl_F = ID_tbl_EAnb1;
                                Aglam_Factor_class._Type_tbl_F = "tbl_EAnb_Down";
                                Aglam_Factor_class._Spnd_tbl_F = false;
                                // Updates the saved source line of this item instead of inserting
                                // a new one.
                                if (Aglam_Factor_class.Update3_Taransaction() == false) throw new Exception();

                                #region ثبت تفصیل انتقال بین انبار مقصد

                                //انکرمنت کردن موجودی انبار مقصد
                                Aglam_Factor_class._ID_tbl_Kala = Int64.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                                Aglam_Factor_class._ID_tbl_Anbar = int.Parse(cmbAnbar_Magsad.SelectedValue.ToString());
                                Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                                Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                                Aglam_Factor_class._Fi_Bed_Haz = 0;
                                Aglam_Factor_class._Fi_Ba_Haz = 0;
                                Aglam_Factor_class._M_T_Radf_K = 0;
                                Aglam_Factor_class._D_T_Radf_K = 0;
                                Aglam_Factor_class._MA_Radf_K = 0;
                                Aglam_Factor_class._AV_Radf_K = 0;
                                Aglam_Factor_class._M_AV_Radf_K = 0;
                                Aglam_Factor_class._V_Asl = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                                Aglam_Factor_class._V_Fare = double.Parse(dg["V_Fare", i].Value.ToString().Trim());
                                Aglam_Factor_class._M_KHLS = 0;
                                Aglam_Factor_class._Tedad_Sadere = 0;
                                Aglam_Factor_class._Fi_Sadere = 0;
                                Aglam_Factor_class._Mablagh_Sadere = 0;
                                Aglam_Factor_class._Mnd_Megdar = 0;
                                Aglam_Factor_class._Mnd_Fi = 0;
                                Aglam_Factor_class._Mnd_Mablagh = 0;

                                // The destination lookup excludes only the saved destination line
                                // whose key is in the grid cell, not the source line written just
                                // above.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                                "Select_Last_Bah_Kala_to_next_year", GlobalVars.Global_ID_tbl_SalMaly, 0, 0,
                                "AND ID_tbl_Kala = " + dg["ID_tbl_Kala", i].Value.ToString() + " AND ID_tbl_F_Aglm != " + dg["ID_tbl_F_Aglm", i].Value.ToString().Trim() + "@where Datee<=N'" + txtDt_EAnb.Text.Replace("'", "''") + "'", "frmEntegal_Beyn_Anbar");


                                dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                                "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, Int64.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()),
                                0, "", "frmEntegal_Beyn_Anbar");

                                if (dtSearch.Rows.Count > 0)
                                {
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Tedad_Radif_Str[i];
                                    Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                }
                                else if (dtSearch1.Rows.Count > 0)
                                {
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Str[i];
                                    Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                }

                                Aglam_Factor_class._ID_tbl_F = ID_tbl_EAnb1;
                                Aglam_Factor_class._Type_tbl_F = "tbl_EAnb_Up";
                                Aglam_Factor_class._Spnd_tbl_F = false;
                                // The grid cell supplies the key of the destination line that
                                // Update_Taransaction rewrites.
                                Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim());
                                if (Aglam_Factor_class.Update_Taransaction() == false) throw new Exception();

                                #endregion
                            }

                        }

                        #endregion

                        #region ثبت فایل های پیوست

                        // On edit, a non-null attachment table replaces all attachments: the
                        // stored ones for this transfer are deleted and every row is inserted
                        // again. A null table leaves the stored attachments as they are.
                        int Count_Files_F = 0;
                        if (GlobalVars.dtPeyvast_Factors != null)
                        {
                            files_F_class._ID_tbl_F = ID_tbl_EAnb1;
                            files_F_class._Type_tbl_F = "tbl_EAnb";
                            if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false) throw new Exception();

                            Count_Files_F = GlobalVars.dtPeyvast_Factors.Rows.Count;
                            for (int i = 0; i < Count_Files_F; i++)
                            {
                                files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                                files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                                files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                                files_F_class._ID_tbl_F = ID_tbl_EAnb1;
                                files_F_class._Type_tbl_F = "tbl_EAnb";

                                if (files_F_class.insert_Taransaction() == false) throw new Exception();
                            }
                        }

                        #endregion

                        #region ویرایش سند
                        // Voucher update: Variable_ID_tbl_S1 must already hold the key of the
                        // voucher linked to this transfer; only the header's last-update stamp is
                        // written here.
                        s1_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        if (s1_class.Update_LastUp_Taransaction() == false) throw new Exception();

                        // Each row of dt_Old_S whose Created_By_Tb_N_S2 is tbl_EAnb is deleted by
                        // its ID_tbl_S2; rows from other sources in the same voucher stay.
                        for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                        {
                            if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_EAnb")
                            {
                                s2_class._ID_tbl_S2 = Int64.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                                if (s2_class.Delete_Taransaction() == false) throw new Exception();
                            }
                        }

                        ////-------- وارد کردن تفصیل سند مربوط به تسویه  حساب سند
                        dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(cmbAnbar_Magsad.SelectedValue.ToString()).ToString());

                        // The debit and credit lines are rebuilt the same way as on insert, with
                        // Mablagh_Radif now summed over every grid row, both new and already
                        // saved.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);

                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                        s2_class._Desc_S2 = " انتقال بین انبار به شماره " + txtN_EAnb.Text.Trim();
                        // Example: rows costing 50000 and 24000.4 give a total of 74000.4, posted
                        // as 74000 on both lines.
                        s2_class._Bedehkar_S2 = Math.Round(Mablagh_Radif);
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "انتقال بین انبار";
                        s2_class._Created_By_Tb_N_S2 = "tbl_EAnb";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_EAnb1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();

                        ////-------- وارد کردن تفصیل سند مربوط به تسویه  حساب سند
                        dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(cmbAnbar_Mabda.SelectedValue.ToString()).ToString());

                        // Source warehouse lookup for the credit line; Rows[0] and the Substring
                        // calls need the same conditions as on insert.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);

                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                        s2_class._Desc_S2 = " انتقال بین انبار به شماره " + txtN_EAnb.Text.Trim();

                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = Math.Round(Mablagh_Radif);
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "انتقال بین انبار";
                        s2_class._Created_By_Tb_N_S2 = "tbl_EAnb";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_EAnb1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();

                        #endregion

                        #region ثبت در تاریخچه

                        // Same log entry as on insert, but with the edit heading.
                        log_class._Log_Description = "";
                        log_class._Log_Description += "*ویرایش انتقال بین انبار*" + Environment.NewLine;
                        log_class._Log_Description += "انبار مبدا : " + cmbAnbar_Mabda.Text + Environment.NewLine;
                        log_class._Log_Description += "انبار مقصد : " + cmbAnbar_Magsad.Text + Environment.NewLine;
                        log_class._Log_Description += "شماره انتقال : " + txtN_EAnb.Text;
                        log_class._Form_Name = "فرم انتقال بین انبار";
                        if (log_class.insert1() == false) throw new Exception();



                        #endregion

                        // Commit and cleanup follow the same rule as in the insert branch.
                        DataLayer.DataAccessLayer.objTrans.Commit();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;



                        // Marks the edit as saved and refreshes the list; the form keeps
                        // ID_tbl_EAnb1, so a further save edits again.
                        Save_Final_Factor = "Is_Saved";
                        Load_Dt_Entagal();
                        LState.Text = "انتقال بین انبار ویرایش گردید.";

                    }
                }

            }
            catch (Exception Ex)
            {
                // Every failure ends here: a write that returned false, a parse error or a missing
                // row. The exception text is shown and the save is marked not done.
                LState.Text = "خطا در ثبت اطلاعات.";
                Save_Final_Factor = "Not_Saved";
                MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // ID_tbl_EAnb1 is cleared only when no loaded transfer exists (dtOld_EAnb null or
                // empty). A failed first save thus returns the form to insert mode, as its header
                // insert is undone below, while a failed edit keeps the key of the record being
                // edited.
                if (dtOld_EAnb == null || dtOld_EAnb.Rows.Count <= 0) ID_tbl_EAnb1 = 0;

                // A transaction that is still open is undone here, so any partial writes are
                // discarded, and the rows inserted by it take line ID 0 again.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    foreach (int r in New_Aglm_Rows)
                        dg["ID_tbl_F_Aglm", r].Value = "0";
                }
            }
            finally
            {
                // The connection con1 is closed on every exit path, including the early returns
                // inside the try block.
                DataLayer.DataAccessLayer.con1.Close();
            }

        }
    }
   
}
