/*
 * Validates a production form's data before it is saved; each check shows a message and returns
 * false on failure. Check_Mnd_Kala groups grid rows by material and warehouse, totals the quantity
 * each group needs, and compares it with stock from the Proc_Mnd_Kala procedures, first up to the
 * production date and then over the whole fiscal year. Check_TextBoxs1 checks the record against
 * an earlier update check, the latest cost calculation, the latest stock-count adjustment and the
 * fiscal-year closing documents. Both methods reuse the form's dtSearch table and read
 * dtOld_TK_Tolid and txtDt_TK_Tld. Any exception is shown and turned into false.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DorlaRex;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;

namespace EvlaLix.Tolid
{
    public partial class frmTolid_Tak_Marhale : Form
    {
        /// <summary>
        /// Returns true only when every material and warehouse group in dg passes both stock
        /// checks, or the user answers No to a negative-stock question for it; returns false on the
        /// first hard failure, a Yes answer, or an exception.
        /// </summary>
        private bool Check_Mnd_Kala()
        {

            try
            {
                // f holds a quoted date range for the procedure call, then the text of the
                // message; Tedad_Radif_Nahayi1 and ID_tbl_F_Aglm1 are rebuilt for each outer row.
                int w1 = 0;
                string f = "";
                double Tedad_Radif_Nahayi1 = 0;
                string ID_tbl_F_Aglm1 = "";

                // The grid's end-edit handler is called directly with null sender and args, so
                // whatever it recalculates is applied before the grid and Tedad_Radif_Nahayi are
                // read.
                dg_CellEndEdit(null, null);
                // Each row w1 is checked against the totals of its whole group, so rows that share
                // a material and warehouse give the same total and run the same check once per
                // row.
                for (w1 = 0; w1 < dg.Rows.Count; w1++)
                {
                    Tedad_Radif_Nahayi1 = 0;
                    ID_tbl_F_Aglm1 = "";
                    for (int j = 0; j < dg.Rows.Count; j++)
                    {

                        // Row j joins w1's group when both its material id and its warehouse id
                        // match; w1 always matches itself, so every group has at least one row.
                        if (long.Parse(dg["ID_tbl_Kala_Mavad", j].Value.ToString().Trim()) == long.Parse(dg["ID_tbl_Kala_Mavad", w1].Value.ToString().Trim()) && int.Parse(dg["ID_tbl_Anbar_Mavad", j].Value.ToString().Trim()) == int.Parse(dg["ID_tbl_Anbar_Mavad", w1].Value.ToString().Trim()))
                        {
                            //*************************
                            // For Edit
                            //*************************
                            if (dtOld_TK_Tolid.Rows.Count > 0 && tarikh_shamsi.Check_Date_IS_Lower_Or_No(txtDt_TK_Tld.Text, dtOld_TK_Tolid.Rows[0]["Dt_TK_Tld"].ToString()) == false)
                            {
                                // In this branch the row's full quantity counts toward the total,
                                // and any positive ID_tbl_F_Aglm is collected so the whole-year
                                // check can use the edit-aware procedure.
                                Tedad_Radif_Nahayi1 += Tedad_Radif_Nahayi[j];
                                // A comma goes in only before a second or later positive id, so
                                // rows with ids 0, 15, 22 give "15,22".
                                if (j > 0 && ID_tbl_F_Aglm1.Length > 0 && long.Parse(dg["ID_tbl_F_Aglm", j].Value.ToString().Trim()) > 0) ID_tbl_F_Aglm1 += ",";
                                if (long.Parse(dg["ID_tbl_F_Aglm", j].Value.ToString().Trim()) > 0) ID_tbl_F_Aglm1 += dg["ID_tbl_F_Aglm", j].Value.ToString();
                            }
                            else
                            {
                                // In this branch a row that already has a stored line (positive
                                // id) adds only the change from its stored Tedad: stored 10 and
                                // new 12 adds 2, stored 10 and new 7 subtracts 3, equal adds
                                // nothing. A row without a stored line adds its full quantity.
                                if (long.Parse(dg["ID_tbl_F_Aglm", j].Value.ToString().Trim()) > 0)
                                {
                                    dtSearch1 = Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + dg["ID_tbl_F_Aglm", j].Value.ToString().Trim());
                                    // dtSearch1 must return a row for that id; if it is empty,
                                    // Rows[0] throws and the catch returns false.
                                    if (Tedad_Radif_Nahayi[j] > double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                        Tedad_Radif_Nahayi1 += Tedad_Radif_Nahayi[j] - double.Parse(dtSearch1.Rows[0]["Tedad"].ToString());
                                    else
                                        if (Tedad_Radif_Nahayi[j] < double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                            Tedad_Radif_Nahayi1 -= double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()) - Tedad_Radif_Nahayi[j];
                                }
                                else
                                    Tedad_Radif_Nahayi1 += Tedad_Radif_Nahayi[j];
                            }
                        }
                    }
                    //**************************
                    // 1 Karshenasi Mojoodi Kala
                    //**************************
                    f = "'"+GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt_TK_Tld.Text.Replace("'", "''")+"'";
                    // First check: stock of this material in this warehouse from the start of the
                    // fiscal year up to the production date typed on the form, whose single quotes
                    // are doubled before it goes between quotes.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala_Mavad", w1].Value.ToString().Trim()), int.Parse(dg["ID_tbl_Anbar_Mavad", w1].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", f+"@frmTolid_Tak_Marhale");
                    if (Tedad_Radif_Nahayi1 > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        // When Alw_To_Mnus is false the shortage is final: an error is shown and
                        // the whole check returns false.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false)
                        {

                            f = " موجودی مواد " + dg["Name_Kala_Mavad", w1].Value.ToString().Trim() + Environment.NewLine;
                            f += " تا تاریخ تولید جاری : " + txtDt_TK_Tld.Text + Environment.NewLine;
                            f += " جهت استفاده کمتر می باشد، مواد مجوز موجودی منفی ندارد " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, f, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            f = " موجودی مواد " + dg["Name_Kala_Mavad", w1].Value.ToString().Trim() + Environment.NewLine;
                            f += " تا تاریخ تولید جاری : " + txtDt_TK_Tld.Text + Environment.NewLine;
                            f += "،جهت استفاده کمتر می باشد، مواد مجوز موجودی منفی دارد" + Environment.NewLine;
                            f += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult ShowMessageResult = FarsiMessageBox.MsgBox.ShowMessage(0, f, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // With negative stock allowed, the user is asked; Yes ends the whole
                            // check with false, No moves straight to the next row and skips that
                            // row's whole-year check, and any other result goes on to the second
                            // check.
                            if (ShowMessageResult == DialogResult.Yes)
                            {
                                return false;
                            }
                            else
                                if (ShowMessageResult == DialogResult.No)
                            {
                                continue;
                            }
                        }
                    }
                    //**************************
                    // 2 Karshenasi Mojoodi Kala
                    //**************************
                    f = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'";
                    // Second check covers the whole fiscal year; with no collected stored-line ids
                    // the plain procedure is used, otherwise the WhenEdit procedure gets the
                    // comma-separated id list and the table name tbl_TK_Tld_snd.
                    if (ID_tbl_F_Aglm1.Length < 1)
                    {
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala_Mavad", w1].Value.ToString().Trim()), int.Parse(dg["ID_tbl_Anbar_Mavad", w1].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", f+"@frmTolid_Tak_Marhale");
                    }
                    else
                    {
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala_WhenEdit("Proc_Mnd_Kala_WhenEdit1", ID_tbl_F_Aglm1, "tbl_TK_Tld_snd", long.Parse(dg["ID_tbl_Kala_Mavad", w1].Value.ToString().Trim()), int.Parse(dg["ID_tbl_Anbar_Mavad", w1].Value.ToString().Trim()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", f+"@frmTolid_Tak_Marhale");
                    }
                    // The same total is compared against the whole-year stock, with the same
                    // hard-stop and question rules as the first check.
                    if (Tedad_Radif_Nahayi1 > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false)
                        {
                            f = " موجودی مواد " + dg["Name_Kala_Mavad", w1].Value.ToString().Trim() + Environment.NewLine;
                            f += " در حالت کلی " + Environment.NewLine;
                            f += " جهت تولید کمتر می باشد، مواد مجوز موجودی منفی ندارد " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, f, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            f = " موجودی مواد " + dg["Name_Kala_Mavad", w1].Value.ToString().Trim() + Environment.NewLine;
                            f += " در حالت کلی " + Environment.NewLine;
                            f += "،جهت تولید کمتر می باشد، مواد مجوز موجودی منفی دارد" + Environment.NewLine;
                            f += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult ShowMessageResult = FarsiMessageBox.MsgBox.ShowMessage(0, f, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (ShowMessageResult == DialogResult.Yes)
                            {
                                return false;
                            }
                            else
                                if (ShowMessageResult == DialogResult.No)
                            {
                                continue;
                            }
                        }
                    }

                }
                // Reached only after every row has passed or been skipped by a No answer; an empty
                // grid returns true without any query.
                return true;
            }
            catch (Exception Err)
            {
                // Catches any failure in the method, such as a null or non-numeric cell, an empty
                // result table or a failed query, and shows its message.
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Runs the guards in a fixed order and returns at the first one that fails. When an
        /// existing record is being edited (ID_tbl_TK_Tld1 &gt; 0), each failure also sets
        /// Close_This_Page_Without_Update and closes the form. For a new record it only returns
        /// false and leaves the form open.
        /// </summary>
        private bool Check_TextBoxs1()
        {
            try
            {
                //****************************
                // Moshkhas No Kardan Grd Save
                //****************************
                if (ID_tbl_TK_Tld1 > 0)
                    if (Tolid_Tak_Marhale_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_TK_Tld1) == false)
                    {
                        // This is the only guard that sets Close_Without_Update; every later guard
                        // sets Close_With_Update before closing.
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }

                //****************************
                // For Kasr Ezafeh Anbar
                //****************************
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                // Only the newest cost-calculation row of the current fiscal year is used, as the
                // query sorts by id descending. The comparison reads dtOld_TK_Tolid.Rows[0], so it
                // needs at least one row there; with none, the exception is caught and false is
                // returned.
                if (dtSearch.Rows.Count > 0)
                {
                    if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_TK_Tolid.Rows[0]["Dt_TK_Tld"].ToString(), dtSearch.Rows[0]["End_Date"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ تولید قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_TK_Tld1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            this.Close();
                            return false;
                        }
                        return false;
                    }
                }

                // Takes the newest stock-count row that has a shortage or surplus id, from any
                // fiscal year, and applies the same date rule to its Dt.
                dtSearch = s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                if (dtSearch.Rows.Count > 0)
                {
                    if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_TK_Tolid.Rows[0]["Dt_TK_Tld"].ToString(), dtSearch.Rows[0]["Dt"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ تولید قبل از آخرین انبار گردانی می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_TK_Tld1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            this.Close();
                            return false;
                        }
                        return false;
                    }
                }

                //****************************
                // Cute Saal Maly
                //****************************
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmTK_Tld");
                // Any closing document of type Ekhtetamye in the current fiscal year means the
                // year is closed, so saving is refused.
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_TK_Tld1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        this.Close();
                        return false;
                    }
                    return false;
                }

                // Any document that closes the profit and loss accounts in this fiscal year also
                // blocks saving.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmTK_Tld");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_TK_Tld1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        this.Close();
                        return false;
                    }
                    return false;
                }
                // True only after all five guards have passed.
                return true;
            }
            catch (Exception Err)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }
    }
}
