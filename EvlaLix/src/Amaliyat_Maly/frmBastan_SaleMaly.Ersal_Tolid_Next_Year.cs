/*
 * Carries production dispatches that are still open in the year held in Old_ID_tbl_SalMaly into
 * the fiscal year held in GlobalVars.Global_ID_tbl_SalMaly, and removes such carried custom-order
 * dispatches again. Entegal_Ersal_Tolid_Sofareshi_To_Next_Year copies custom-order dispatches that
 * have no receipt, with their goods lines and cost lines. Entegal_Ersal_Tolid_To_Next_Year copies
 * ordinary dispatches whose received quantity is not equal to the sent quantity, for the
 * unreceived remainder. Del_Ersal_Tolid_Sofareshi_To_Next_Year only reads and checks whether
 * carried custom dispatches may be removed, while Del_Ersal_Tolid_Sofareshi_To_Next_Year1 deletes
 * them with their costs, files and vouchers. All four share the form's data-access objects and its
 * dtSearch table, set properties on an object before each Insert or Delete call, and return false
 * after showing the exception text.
 */
using ClassLayer;
using DataLayer;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Maly_Class;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmBastan_SaleMaly : Form
    {
        /// <summary>
        /// Copies each custom-order dispatch of the old year that no receipt references into the
        /// current year. For each one it inserts a new header, then its goods lines, then, when the
        /// header carries a cost amount, a cost header plus the old cost lines. Returns true after
        /// every dispatch is copied, or true at once when none qualify; any failure ends in the
        /// catch below.
        /// </summary>
        private bool Entegal_Ersal_Tolid_Sofareshi_To_Next_Year()
        {
            try
            {
                DataTable dtTemp = new DataTable();
                DataTable dtInsert = new DataTable();
                long ID_tbl_Send_Tld_Sofaresh = 0, ID_tbl_S1 = 0;

                // Picks old-year dispatches whose ID does not appear among the old year's
                // receipts, so partly or fully received dispatches are left behind.
                dtTemp = s1_class.select_Taransaction("select ID_tbl_Send_Tld_Sofaresh from tbl_Send_Tld_Sofaresh" +
                                        " where ID_tbl_SalMaly=" + Old_ID_tbl_SalMaly + " and ID_tbl_Send_Tld_Sofaresh not in" +
                                        "(select ID_tbl_Send_Tld_Sofaresh from tbl_Daryaft_Tld_Sofaresh where ID_tbl_SalMaly=" + Old_ID_tbl_SalMaly + ")");
                // Each pass copies one whole dispatch; dtInsert and dtSearch are replaced on every
                // pass, so nothing read for one dispatch is reused for the next.
                for (int j = 0; j < dtTemp.Rows.Count; j++)
                {
                    // ID_tbl_S1 is never changed below, so every carried header is stored with a
                    // voucher ID of 0.
                    ID_tbl_Send_Tld_Sofaresh = 0; ID_tbl_S1 = 0;
                    // One row comes back per goods line, each repeating the header columns; the
                    // LEFT JOINs still return a single row with null goods columns when the
                    // dispatch has no lines. The INNER JOIN to tbl_Tld_Prj drops a dispatch whose
                    // project row is missing, and dtInsert.Rows[0] then throws.
                    dtInsert = s1_class.select_Taransaction(@"select tbl_Send_Tld_Sofaresh.*,tbl_F_Aglm.*,tbl_Tld_Prj.Name_Tld_Prj
			                             from tbl_Send_Tld_Sofaresh
			                             INNER JOIN tbl_Tld_Prj ON tbl_Send_Tld_Sofaresh.ID_tbl_Tld_Prj=tbl_Tld_Prj.ID_tbl_Tld_Prj 
			                             LEFT JOIN tbl_F_Aglm ON tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F=N'tbl_Send_Tld_Sofaresh'
			                             LEFT join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
			                             LEFT join tbl_Anbar on tbl_F_Aglm.ID_tbl_Anbar=tbl_Anbar.ID_tbl_Anbar
                                         LEFT JOIN tblVahede_Kala ON tbl_F_Aglm.ID_tblVahede_Kala=tblVahede_Kala.ID_tblVahede_Kala
                                         where tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + dtTemp.Rows[j]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                    #region insert ارسال به تولید سفارشی
                    // Numbers continue from the highest number already used in the current year.
                    // For example, a highest number of 41 gives 42; with no rows MAX returns NULL,
                    // which reads back as an empty string, so numbering starts at 1.
                    dtSearch = Send_sofaresh_class.select_Taransaction("select MAX(Number_Send_Tld_Sofaresh) AS Last_Num from tbl_Send_Tld_Sofaresh where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Num"].ToString() != "")
                        Send_sofaresh_class._Number_Send_Tld_Sofaresh = long.Parse(dtSearch.Rows[0]["Last_Num"].ToString()) + 1;
                    else
                        Send_sofaresh_class._Number_Send_Tld_Sofaresh = 1;

                    // Header values are read from Rows[0] because every row of dtInsert repeats
                    // the same header columns.
                    Send_sofaresh_class._ID_tbl_Tld_Prj = long.Parse(dtInsert.Rows[0]["ID_tbl_Tld_Prj"].ToString());
                    Send_sofaresh_class._ID_tbl_Kala_Product = long.Parse(dtInsert.Rows[0]["ID_tbl_Kala_Product"].ToString());
                    Send_sofaresh_class._ID_tbl_S1 = ID_tbl_S1;
                    Send_sofaresh_class._ID_tbl_Khat_Tld = Convert.ToInt32(dtInsert.Rows[0]["ID_tbl_Khat_Tld"].ToString());
                    // The start date and the creation date are taken from the date text box on
                    // this form, not from the old record; the end date, description, quantity and
                    // cost amount are copied unchanged.
                    Send_sofaresh_class._Dt_Begin = txtDate_Eftetahye.Text;
                    Send_sofaresh_class._Dt_End = dtInsert.Rows[0]["Dt_End"].ToString();
                    Send_sofaresh_class._Dc_Send_Tld_Sofaresh = dtInsert.Rows[0]["Dc_Send_Tld_Sofaresh"].ToString();
                    Send_sofaresh_class._Tedad_Send_Tld_Sofaresh = Convert.ToDouble(dtInsert.Rows[0]["Tedad_Send_Tld_Sofaresh"].ToString());
                    Send_sofaresh_class._Mblg_Haz = Convert.ToDouble(dtInsert.Rows[0]["Mblg_Haz"].ToString());
                    Send_sofaresh_class._Dt_C_Send_Tld_Sofaresh = txtDate_Eftetahye.Text;
                    Send_sofaresh_class._Tm_C_Send_Tld_Sofaresh = DateTime.Now.ToString("HH:mm:ss");
                    // The acting user is the first row of the permission table.
                    Send_sofaresh_class._ID_tbl_Users = Convert.ToInt32(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // Marks the row as carried from the previous year;
                    // Del_Ersal_Tolid_Sofareshi_To_Next_Year and the delete method below select on
                    // Trns_F_Old=1 to find these rows.
                    Send_sofaresh_class._Trns_F_Old = true;

                    // Reads the debit of the current year's opening entry (Created_By_Tb_N_S2 =
                    // Eftetahye) posted to this project's account.
                    dtSearch = s1_class.select_Taransaction("select Bedehkar_S2 from tbl_S2 where Created_By_Tb_N_S2=N'Eftetahye' and Name_tbl_Self_Hesab_S2=N'tbl_Tld_Prj'\r\n                                              and ID_tbl_Self_Hesab_S2=" + dtInsert.Rows[0]["ID_tbl_Tld_Prj"].ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    // If no such opening entry exists, Rows[0] throws and the whole method returns
                    // false through the catch.
                    Send_sofaresh_class._Mbg_Old_Bah = Convert.ToDouble(dtSearch.Rows[0]["Bedehkar_S2"].ToString());


                    // Insert_Taransaction reports failure with false; throwing here sends control
                    // to the catch, which shows the message and returns false.
                    if (Send_sofaresh_class.Insert_Taransaction() == false)
                        throw new Exception();

                    // The new row's ID is found again by its number and year, which depends on the
                    // number just assigned being unique within the current year.
                    dtSearch = Send_sofaresh_class.select_Taransaction("select ID_tbl_Send_Tld_Sofaresh from tbl_Send_Tld_Sofaresh where Number_Send_Tld_Sofaresh=" + Send_sofaresh_class._Number_Send_Tld_Sofaresh + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    ID_tbl_Send_Tld_Sofaresh = Convert.ToInt32(dtSearch.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                    #endregion


                    #region آغاز کالاهای ارسال به تولید سفارشی
                    // When the dispatch has no goods lines, ID_tbl_F_Aglm is DBNull, so copying
                    // goods lines is skipped.
                    if (dtInsert.Rows[0]["ID_tbl_F_Aglm"] != DBNull.Value && long.Parse(dtInsert.Rows[0]["ID_tbl_F_Aglm"].ToString()) > 0)
                    {

                        // Each row of dtInsert is one goods line; every property of the shared
                        // Aglam_Factor_class is set on each pass, so no value carries over from
                        // the previous line.
                        for (int i = 0; i < dtInsert.Rows.Count; i++)
                        {
                            Aglam_Factor_class._ID_tbl_Kala = Convert.ToInt64(dtInsert.Rows[i]["ID_tbl_Kala"].ToString());
                            Aglam_Factor_class._ID_tbl_Anbar = Convert.ToInt32(dtInsert.Rows[i]["ID_tbl_Anbar"].ToString());
                            Aglam_Factor_class._ID_tblVahede_Kala = Convert.ToInt32(dtInsert.Rows[i]["ID_tblVahede_Kala"].ToString());
                            Aglam_Factor_class._Tedad = Convert.ToDouble(dtInsert.Rows[i]["Tedad"].ToString());
                            // Unit-price, distribution and remainder fields are reset to 0 on the
                            // copy; quantities, the MA and AV values, V_Asl, V_Fare and the issued
                            // amounts are copied.
                            Aglam_Factor_class._Fi_Bed_Haz = 0;
                            Aglam_Factor_class._Fi_Ba_Takh = 0;
                            Aglam_Factor_class._Fi_Ba_Haz = 0;
                            Aglam_Factor_class._M_T_Radf_K = 0;
                            Aglam_Factor_class._D_T_Radf_K = 0;
                            Aglam_Factor_class._MA_Radf_K = Convert.ToDouble(dtInsert.Rows[i]["MA_Radf_K"].ToString());
                            Aglam_Factor_class._AV_Radf_K = Convert.ToDouble(dtInsert.Rows[i]["AV_Radf_K"].ToString());
                            Aglam_Factor_class._M_AV_Radf_K = 0;
                            Aglam_Factor_class._V_Asl = Convert.ToDouble(dtInsert.Rows[i]["V_Asl"].ToString());
                            Aglam_Factor_class._V_Fare = Convert.ToDouble(dtInsert.Rows[i]["V_Fare"].ToString());
                            Aglam_Factor_class._M_KHLS = 0;
                            Aglam_Factor_class._Tedad_Sadere = Convert.ToDouble(dtInsert.Rows[i]["Tedad_Sadere"].ToString());
                            Aglam_Factor_class._Fi_Sadere = Convert.ToDouble(dtInsert.Rows[i]["Fi_Sadere"].ToString());
                            // Math.Round with no mode rounds halves to the even neighbour, so
                            // 1234.5 becomes 1234 and 1235.5 becomes 1236.
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(Convert.ToDouble(dtInsert.Rows[i]["Mablagh_Sadere"].ToString()));
                            Aglam_Factor_class._Mnd_Megdar = 0;
                            Aglam_Factor_class._Mnd_Fi = 0;
                            Aglam_Factor_class._Mnd_Mablagh = 0;
                            // Links the copied line to the new header ID, not to the old one.
                            Aglam_Factor_class._ID_tbl_F = ID_tbl_Send_Tld_Sofaresh;
                            Aglam_Factor_class._Type_tbl_F = "tbl_Send_Tld_Sofaresh";
                            Aglam_Factor_class._Spnd_tbl_F = true;
                            // Ref_Sofa_Tld is copied as it stands; long.Parse throws on a NULL
                            // value, which would end in the catch.
                            Aglam_Factor_class._ID_tbl_F_Aglm_Ref_Sofa_Tld = long.Parse(dtInsert.Rows[i]["ID_tbl_F_Aglm_Ref_Sofa_Tld"].ToString());
                            if (Aglam_Factor_class.Insert_Taransaction() == false)
                                throw new Exception();
                        }
                    }
                    #endregion

                    #region هزینه های انتقال یافته از سال قبل
                    // Costs are carried only when the old header's cost amount is above zero; zero
                    // or negative amounts skip the cost block.
                    if (Convert.ToDouble(dtInsert.Rows[0]["Mblg_Haz"].ToString()) > 0)
                    {
                        // The description is built from a fixed text plus the project name.
                        Hazine_Class._Dc = " هزینه انتقال یافته از سال قبل برای پروژه " + dtInsert.Rows[0]["Name_Tld_Prj"].ToString();
                        Hazine_Class._Dt = txtDate_Eftetahye.Text;
                        Hazine_Class._ID_tbl_S1 = 0;
                        Hazine_Class._ID_tbl_Users = Convert.ToInt32(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        Hazine_Class._ID_tbl_Send_Tld_Sofaresh = ID_tbl_Send_Tld_Sofaresh;
                        Hazine_Class._chkMA = false;
                        Hazine_Class._Mblg_MA = 0;
                        Hazine_Class._ID_tbl_Sarfasl_MA = 0;
                        Hazine_Class._Trns_F_Old = true;
                        if (Hazine_Class.Insert_Taransaction() == false)
                            throw new Exception();

                        // Takes the highest cost-header ID of the current user as the one just
                        // inserted, and uses it as the parent of the cost lines below.
                        dtSearch = s1_class.select_Taransaction("select max(ID_tbl_Haz_STld_Sofaresh) as ID_tbl_Haz_STld_Sofaresh from tbl_Haz_STld_Sofaresh where ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        long tmpID_tbl_Haz_STld_Sofaresh = long.Parse(dtSearch.Rows[0]["ID_tbl_Haz_STld_Sofaresh"].ToString());

                        #region آغاز هزینه های سرشماره
                        // Reads the cost lines of the old dispatch: dtInsert still holds the old
                        // record, so its ID_tbl_Send_Tld_Sofaresh is the previous year's ID, not
                        // the new one.
                        dtSearch = s1_class.select_Taransaction(@"select Code_Hst_S2_Bed,Code_HsMt_S2_Bed,Name_tbl_Self_Hesab_S2_Bed,ID_tbl_Self_Hesab_S2_Bed,Mblg_Bed
                                                    from tbl_Aglm_Haz_STld
                                                    where ID_tbl_Send_Tld_Sofaresh=" + dtInsert.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            aglam_Hazine_Class._Code_Hst_S2_Bed = dtSearch.Rows[i]["Code_Hst_S2_Bed"].ToString();
                            aglam_Hazine_Class._Code_HsMt_S2_Bed = dtSearch.Rows[i]["Code_HsMt_S2_Bed"].ToString();
                            aglam_Hazine_Class._Name_tbl_Self_Hesab_S2_Bed = dtSearch.Rows[i]["Name_tbl_Self_Hesab_S2_Bed"].ToString();
                            aglam_Hazine_Class._ID_tbl_Self_Hesab_S2_Bed = long.Parse(dtSearch.Rows[i]["ID_tbl_Self_Hesab_S2_Bed"].ToString());
                            aglam_Hazine_Class._Mblg_Bed = Convert.ToDouble(dtSearch.Rows[i]["Mblg_Bed"].ToString());
                            // Each copied line gets the same description as the cost header; the
                            // credit-side account fields are left empty with ID 0.
                            aglam_Hazine_Class._Dc_S2_Bed = " هزینه انتقال یافته از سال قبل برای پروژه " + dtInsert.Rows[0]["Name_Tld_Prj"].ToString();
                            aglam_Hazine_Class._Code_Hst_S2_Bes = "";
                            aglam_Hazine_Class._Code_HsMt_S2_Bes = "";
                            aglam_Hazine_Class._Name_tbl_Self_Hesab_S2_Bes = "";
                            aglam_Hazine_Class._ID_tbl_Self_Hesab_S2_Bes = 0;
                            // Every copied line gets its own debit amount on the credit side.
                            // For example, two lines with debits of 300 and 700 under a cost of
                            // 1000 get credits of 300 and 700.
                            aglam_Hazine_Class._Mblg_Bes = Convert.ToDouble(dtSearch.Rows[i]["Mblg_Bed"].ToString());
                            // Each copied line is tied both to the new cost header and to the new
                            // dispatch.
                            aglam_Hazine_Class._ID_tbl_Haz_STld_Sofaresh = tmpID_tbl_Haz_STld_Sofaresh;
                            aglam_Hazine_Class._ID_tbl_Send_Tld_Sofaresh = ID_tbl_Send_Tld_Sofaresh;
                            aglam_Hazine_Class._Trns_F_Old = true;
                            if (aglam_Hazine_Class.Insert_Taransaction() == false)
                                throw new Exception();
                        }
                        #endregion آغاز هزینه های سرشماره
                    }
                    #endregion هزینه های انتقال یافته از سال قبل
                }
                // Reached only after every selected dispatch has been copied.
                return true;

            }
            catch (Exception ex)
            {
                // A bare new Exception() carries the framework's default text, so for failed
                // inserts the box shows that generic message rather than a specific one.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Read-only check before carried custom dispatches are removed. It returns false, after a
        /// message naming the dispatch number, as soon as one carried dispatch is used by a receipt
        /// or has a cost line not marked as carried. It returns true when all pass or when nothing
        /// was carried.
        /// </summary>
        private bool Del_Ersal_Tolid_Sofareshi_To_Next_Year()
        {
            try
            {
                DataTable dtTemp = new DataTable();
                string tmpMsg = "";
                // Only current-year rows with Trns_F_Old=1, that is rows created by the copy
                // method above, are checked.
                dtTemp = s1_class.select_Taransaction("select ID_tbl_Send_Tld_Sofaresh,Number_Send_Tld_Sofaresh,ID_tbl_S1 from tbl_Send_Tld_Sofaresh where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " and Trns_F_Old=1");

                for (int j = 0; j < dtTemp.Rows.Count; j++)
                {
                    // Any receipt referencing the dispatch blocks removal; the message quotes the
                    // number of the first receipt found.
                    dtSearch = s1_class.select_Taransaction("select Number_Daryaft_Tld_Sofaresh from tbl_Daryaft_Tld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=" + dtTemp.Rows[j]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        tmpMsg = " ارسال به تولید سفارشی به شماره: " + dtTemp.Rows[j]["Number_Send_Tld_Sofaresh"].ToString() + Environment.NewLine;
                        tmpMsg += "از سال مالی قبل انتقال یافته است" + Environment.NewLine;
                        tmpMsg += " و در دریافت از تولید سفارشی به شماره: " + dtSearch.Rows[0]["Number_Daryaft_Tld_Sofaresh"].ToString() + Environment.NewLine;
                        tmpMsg += "استفاده شده است. امکان حذف وجود ندارد";
                        FarsiMessageBox.MsgBox.ShowMessage(0, tmpMsg, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Carried cost lines were inserted with Trns_F_Old = true, so any other value
                    // means a cost line was added in the current year.
                    dtSearch = s1_class.select_Taransaction("select Trns_F_Old from tbl_Aglm_Haz_STld where ID_tbl_Send_Tld_Sofaresh=" + dtTemp.Rows[j]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                    for (int q = 0; q < dtSearch.Rows.Count; q++)
                    {
                        // A NULL flag reads as an empty string, which Convert.ToBoolean rejects,
                        // so it lands in the catch and also returns false.
                        if (Convert.ToBoolean(dtSearch.Rows[q]["Trns_F_Old"].ToString()) != true)
                        {
                            tmpMsg = " ارسال به تولید سفارشی به شماره: " + dtTemp.Rows[j]["Number_Send_Tld_Sofaresh"].ToString() + Environment.NewLine;
                            tmpMsg += "از سال مالی قبل انتقال یافته است" + Environment.NewLine;
                            tmpMsg += "و هزینه های جداگانه ای برای آن ثبت شده است" + Environment.NewLine;
                            tmpMsg += "امکان حذف وجود ندارد";
                            FarsiMessageBox.MsgBox.ShowMessage(0, tmpMsg, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // No dispatch failed either check.
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Deletes every current-year custom dispatch marked as carried, together with its cost
        /// headers and their vouchers and files, its cost lines, its files, goods lines, related
        /// send rows and its own voucher. It does not itself test for receipts or non-carried
        /// costs; Del_Ersal_Tolid_Sofareshi_To_Next_Year does. The first failed delete throws,
        /// stopping the loop.
        /// </summary>
        private bool Del_Ersal_Tolid_Sofareshi_To_Next_Year1()
        {
            try
            {
                DataTable dtTemp = new DataTable();
                DataTable dtDelete = new DataTable();

                // Same selection as in the check method, so both work on the same set of carried
                // rows.
                dtTemp = s1_class.select_Taransaction("select ID_tbl_Send_Tld_Sofaresh,Number_Send_Tld_Sofaresh,ID_tbl_S1 from tbl_Send_Tld_Sofaresh where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " and Trns_F_Old=1");
                for (int j = 0; j < dtTemp.Rows.Count; j++)
                {
                    #region به روز رسالی هزینه
                    // Each cost header of the dispatch is handled before the cost lines and
                    // headers are deleted in bulk below.
                    dtSearch = s1_class.select_Taransaction("select ID_tbl_Haz_STld_Sofaresh,ID_tbl_S1 from tbl_Haz_STld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=" + dtTemp.Rows[j]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                    for (int w = 0; w < dtSearch.Rows.Count; w++)
                    {
                        #region فایل های سند هزینه
                        // For every cost header, the voucher's files go first, then its S2 lines,
                        // then the S1 voucher, so rows that refer to the voucher are removed
                        // before the voucher itself.
                        files_S1_class._ID_tbl = long.Parse(dtSearch.Rows[w]["ID_tbl_S1"].ToString());
                        files_S1_class._Typ_Tbl = "tbl_S1";
                        if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false)
                            throw new Exception();
                        #endregion

                        #region s2
                        s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[w]["ID_tbl_S1"].ToString());
                        if (s2_class.Delete_By_ID_tbl_S1_Taransaction() == false)
                            throw new Exception();
                        #endregion

                        #region s1

                        s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[w]["ID_tbl_S1"].ToString());
                        if (s1_class.Delete_Taransaction() == false)
                            throw new Exception();
                        #endregion

                        #region هزینه ها
                        // Files attached to the cost header itself are stored under the type name
                        // tbl_Haz_STld_Sofaresh.
                        files_F_class._ID_tbl_F = long.Parse(dtSearch.Rows[w]["ID_tbl_Haz_STld_Sofaresh"].ToString());
                        files_F_class._Type_tbl_F = "tbl_Haz_STld_Sofaresh";
                        if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false)
                            throw new Exception();
                        #endregion
                    }
                    // Cost lines are deleted before cost headers, since each line holds its
                    // header's ID.
                    aglam_Hazine_Class._ID_tbl_Send_Tld_Sofaresh = long.Parse(dtTemp.Rows[j]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                    if (aglam_Hazine_Class.Delete_By_ID_tbl_Send_Tld_Sofaresh_Taransaction() == false)
                        throw new Exception();

                    Hazine_Class._ID_tbl_Send_Tld_Sofaresh = long.Parse(dtTemp.Rows[j]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                    if (Hazine_Class.Delete_By_ID_tbl_Send_Tld_Sofaresh_Taransaction() == false)
                        throw new Exception();
                    #endregion

                    #region به روز رسانی ارسال به تولید
                    //فایل های ارسال به تولید
                    files_F_class._ID_tbl_F = long.Parse(dtTemp.Rows[j]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                    // The type name must match the one used when the goods lines and files were
                    // saved, tbl_Send_Tld_Sofaresh, or nothing is matched.
                    files_F_class._Type_tbl_F = "tbl_Send_Tld_Sofaresh";
                    if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false)
                        throw new Exception();
                    //کالاها
                    Aglam_Factor_class._ID_tbl_F = Convert.ToInt64(dtTemp.Rows[j]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                    Aglam_Factor_class._Type_tbl_F = "tbl_Send_Tld_Sofaresh";
                    if (Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction() == false)
                        throw new Exception();
                    //ارسال به تولید سفارشی
                    Factors_send_class._ID_tbl_Send_Tld_Sofaresh = Convert.ToInt64(dtTemp.Rows[j]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                    // Removes rows of the Factors_send_class table that reference this dispatch
                    // before the dispatch row is deleted.
                    if (Factors_send_class.Delete_By_ID_tbl_Send_Tld_Sofaresh_Taransaction() == false)
                        throw new Exception();
                    //ارسال به تولید
                    Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = long.Parse(dtTemp.Rows[j]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                    // The dispatch row goes last among the dispatch data, after its files, goods
                    // lines, costs and related send rows.
                    if (Send_sofaresh_class.Delete_Taransaction() == false)
                        throw new Exception();
                    #endregion

                    #region فایل سند ارسال به تولید سفارشی
                    //فایل های سند
                    files_S1_class._ID_tbl = long.Parse(dtTemp.Rows[j]["ID_tbl_S1"].ToString());
                    // The dispatch's own voucher is removed in the same files, S2, S1 order as the
                    // cost vouchers; a NULL ID_tbl_S1 makes long.Parse throw and ends in the
                    // catch.
                    files_S1_class._Typ_Tbl = "tbl_S1";
                    if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false)
                        throw new Exception();
                    //s2
                    s2_class._ID_tbl_S1 = Convert.ToInt64(dtTemp.Rows[j]["ID_tbl_S1"].ToString());
                    if (s2_class.Delete_By_ID_tbl_S1_Taransaction() == false)
                        throw new Exception();
                    //s1
                    s1_class._ID_tbl_S1 = long.Parse(dtTemp.Rows[j]["ID_tbl_S1"].ToString());
                    if (s1_class.Delete_Taransaction() == false)
                        throw new Exception();
                    #endregion
                }
                // Every carried dispatch and its linked rows were deleted.
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Copies each ordinary production dispatch of the old year whose total received quantity
        /// differs from its sent quantity into the current year, carrying only the unreceived
        /// quantity on the header plus every goods line. Returns true once all are copied; any
        /// failure shows the exception text and returns false.
        /// </summary>
        private bool Entegal_Ersal_Tolid_To_Next_Year()
        {
            try
            {
                DataTable dtTemp = new DataTable();
                DataTable dtInsert = new DataTable();
                long ID_tbl_Send_Tld = 0;

                // t2 sums the issued amounts of the dispatch's old-year goods lines, t3 sums its
                // old-year receipts with NULL turned into 0, and Fi is the issued total per sent
                // unit. For example, 10 sent, 4 received and a total of 5000 give Fi = 500 and a
                // row is kept because 10 differs from 4.
                dtTemp = s1_class.select_Taransaction(@"
                                    select *,Mablagh_Koll/Tedad_Send_Tld as Fi
                                    from
                                    (
	                                    select ID_tbl_Send_Tld,Tedad_Send_Tld	        
	                                    from tbl_Send_Tld
	                                    where tbl_Send_Tld.ID_tbl_SalMaly=" + Old_ID_tbl_SalMaly + @")as t1
                                    outer apply
                                    (
	                                    select sum(Mablagh_Sadere)as Mablagh_Koll from tbl_F_Aglm
	                                    where Type_tbl_F=N'tbl_Send_Tld' and ID_tbl_F=t1.ID_tbl_Send_Tld
	                                    and tbl_F_Aglm.ID_tbl_SalMaly=" + Old_ID_tbl_SalMaly + @")as t2
                                    outer apply
                                    (
	                                    select 	iif(sum(Tedad_Daryaft_Tld) IS NULL,0,sum(Tedad_Daryaft_Tld)) as Tedad_Daryaft_Tld
	                                    from tbl_Daryaft_Tld
	                                    where tbl_Daryaft_Tld.ID_tbl_Send_Tld=t1.ID_tbl_Send_Tld AND tbl_Daryaft_Tld.ID_tbl_SalMaly=" + Old_ID_tbl_SalMaly + @")as t3
                                    where Tedad_Send_Tld!=Tedad_Daryaft_Tld");
                for (int j = 0; j < dtTemp.Rows.Count; j++)
                {
                    ID_tbl_Send_Tld = 0;
                    // The INNER JOINs return one row per goods line, and none when the dispatch
                    // has no lines, so Rows[0] then throws and the method returns false.
                    dtInsert = s1_class.select_Taransaction(@"select tbl_Send_Tld.*,tbl_F_Aglm.*
			                             from tbl_Send_Tld
			                             inner JOIN tbl_F_Aglm ON tbl_Send_Tld.ID_tbl_Send_Tld=tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F=N'tbl_Send_Tld'
			                             inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
			                             inner join tbl_Anbar on tbl_F_Aglm.ID_tbl_Anbar=tbl_Anbar.ID_tbl_Anbar
                                         inner JOIN tblVahede_Kala ON tbl_F_Aglm.ID_tblVahede_Kala=tblVahede_Kala.ID_tblVahede_Kala
                                         where tbl_Send_Tld.ID_tbl_Send_Tld=" + dtTemp.Rows[j]["ID_tbl_Send_Tld"].ToString());
                    #region insert ارسال به تولید 
                    // Same numbering rule as for custom dispatches: highest current-year number
                    // plus 1, or 1 when the year has none.
                    dtSearch = Send_class.select_Taransaction("select MAX(Number_Send_Tld) AS Last_Num from tbl_Send_Tld where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Num"].ToString() != "")
                        Send_class._Number_Send_Tld = long.Parse(dtSearch.Rows[0]["Last_Num"].ToString()) + 1;
                    else
                        Send_class._Number_Send_Tld = 1;

                    Send_class._ID_tbl_Formol_Tld = Convert.ToInt32(dtInsert.Rows[0]["ID_tbl_Formol_Tld"].ToString());
                    Send_class._ID_tbl_Sarbar_Tld = Convert.ToInt32(dtInsert.Rows[0]["ID_tbl_Sarbar_Tld"].ToString());
                    Send_class._Mablag_Sarbar = Convert.ToDouble(dtInsert.Rows[0]["Mablag_Sarbar"].ToString());
                    Send_class._ID_tbl_S1 = 0;
                    Send_class._ID_tbl_Khat_Tld = Convert.ToInt32(dtInsert.Rows[0]["ID_tbl_Khat_Tld"].ToString());
                    Send_class._Dt_Send_Tld = txtDate_Eftetahye.Text;
                    Send_class._Dc_Send_Tld = "ارسال به تولید از سال مالی قبل انتقال یافته است";
                    // The carried quantity is the unreceived remainder; with 10 sent and 4
                    // received the new dispatch is for 6.
                    Send_class._Tedad_Send_Tld = Convert.ToDouble(dtTemp.Rows[j]["Tedad_Send_Tld"].ToString()) - Convert.ToDouble(dtTemp.Rows[j]["Tedad_Daryaft_Tld"].ToString());
                    Send_class._Dt_C_Send_Tld = txtDate_Eftetahye.Text;
                    Send_class._Tm_C_Send_Tld = DateTime.Now.ToString("HH:mm:ss");
                    Send_class._ID_tbl_Users = Convert.ToInt32(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    Send_class._Trns_F_Old = true;
                    Send_class._Mbg_Old_Bah = Convert.ToDouble(dtTemp.Rows[j]["Fi"].ToString());

                    if (Send_class.Insert_Taransaction() == false)
                        throw new Exception();

                    // The new dispatch ID is found again by its number and year, as in the custom
                    // copy.
                    dtSearch = Send_class.select_Taransaction("select ID_tbl_Send_Tld from tbl_Send_Tld where Number_Send_Tld=" + Send_class._Number_Send_Tld + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    ID_tbl_Send_Tld = Convert.ToInt32(dtSearch.Rows[0]["ID_tbl_Send_Tld"].ToString());
                    #endregion


                    #region آغاز کالاهای ارسال به تولید 
                    // With the INNER JOIN, ID_tbl_F_Aglm is never NULL here, so this test only
                    // checks for a positive ID.
                    if (long.Parse(dtInsert.Rows[0]["ID_tbl_F_Aglm"].ToString()) > 0)
                    {

                        for (int i = 0; i < dtInsert.Rows.Count; i++)
                        {
                            Aglam_Factor_class._ID_tbl_Kala = Convert.ToInt64(dtInsert.Rows[i]["ID_tbl_Kala"].ToString());
                            Aglam_Factor_class._ID_tbl_Anbar = Convert.ToInt32(dtInsert.Rows[i]["ID_tbl_Anbar"].ToString());
                            Aglam_Factor_class._ID_tblVahede_Kala = Convert.ToInt32(dtInsert.Rows[i]["ID_tblVahede_Kala"].ToString());
                            Aglam_Factor_class._Tedad = Convert.ToDouble(dtInsert.Rows[i]["Tedad"].ToString());
                            Aglam_Factor_class._Fi_Bed_Haz = 0;
                            Aglam_Factor_class._Fi_Ba_Takh = 0;
                            Aglam_Factor_class._Fi_Ba_Haz = 0;
                            Aglam_Factor_class._M_T_Radf_K = 0;
                            Aglam_Factor_class._D_T_Radf_K = 0;
                            Aglam_Factor_class._MA_Radf_K = Convert.ToDouble(dtInsert.Rows[i]["MA_Radf_K"].ToString());
                            Aglam_Factor_class._AV_Radf_K = Convert.ToDouble(dtInsert.Rows[i]["AV_Radf_K"].ToString());
                            Aglam_Factor_class._M_AV_Radf_K = 0;
                            Aglam_Factor_class._V_Asl = Convert.ToDouble(dtInsert.Rows[i]["V_Asl"].ToString());
                            Aglam_Factor_class._V_Fare = Convert.ToDouble(dtInsert.Rows[i]["V_Fare"].ToString());
                            Aglam_Factor_class._M_KHLS = 0;
                            Aglam_Factor_class._Tedad_Sadere = Convert.ToDouble(dtInsert.Rows[i]["Tedad_Sadere"].ToString());
                            Aglam_Factor_class._Fi_Sadere = Convert.ToDouble(dtInsert.Rows[i]["Fi_Sadere"].ToString());
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(Convert.ToDouble(dtInsert.Rows[i]["Mablagh_Sadere"].ToString()));
                            Aglam_Factor_class._Mnd_Megdar = 0;
                            Aglam_Factor_class._Mnd_Fi = 0;
                            Aglam_Factor_class._Mnd_Mablagh = 0;
                            // Goods lines point to the new header under the type name
                            // tbl_Send_Tld.
                            Aglam_Factor_class._ID_tbl_F = ID_tbl_Send_Tld;
                            Aglam_Factor_class._Type_tbl_F = "tbl_Send_Tld";
                            Aglam_Factor_class._Spnd_tbl_F = true;
                            // Ordinary dispatch lines carry no custom-order reference, so this is
                            // set to 0 rather than copied.
                            Aglam_Factor_class._ID_tbl_F_Aglm_Ref_Sofa_Tld = 0;
                            if (Aglam_Factor_class.Insert_Taransaction() == false)
                                throw new Exception();
                        }
                    }
                    #endregion


                }
                // All qualifying dispatches were copied, or none qualified.
                return true;
            }
            catch (Exception ex)
            {
                // Shows the exception text; a failed insert shows the framework's default
                // exception message.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
