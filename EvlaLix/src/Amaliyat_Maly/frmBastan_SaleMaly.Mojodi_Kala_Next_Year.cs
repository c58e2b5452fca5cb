/*
 * Moves each item's remaining stock per warehouse from the previous fiscal year into opening
 * records of the current year, and removes those opening records again. The carry-forward reads
 * remaining quantity and a unit cost from the old year (Old_ID_tbl_SalMaly), then fills the shared
 * Tedad_Fi_Kala_class fields and inserts one record per item and warehouse into the current year
 * (GlobalVars.Global_ID_tbl_SalMaly). Removal can first check that current stock minus the opening
 * quantity stays non-negative, or skip that check. Each method catches any exception, shows its
 * message and returns false instead of throwing.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using static ClassLayer.GlobalVars;
using ClassLayer.Factor;
using FarsiMessageBox;
using System;
using System.Data;


using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmBastan_SaleMaly : Form
    {
        /// <summary>
        /// Builds opening stock for the current year by trying every pair of item and warehouse. It
        /// stops at the first pair with stock but no usable cost, or at the first failed insert.
        /// </summary>
        private bool Entegal_Mojodi_Kala_To_Next_Year1()
        {
            try
            {
                DataTable dtTmp = new DataTable();
                DataTable dt_Kala = new DataTable();
                DataTable dt_Anbar = new DataTable();

                // Both lists are loaded in full, so the work grows as items times warehouses, with
                // one stored-procedure call per pair.
                dt_Kala = s1_class.select_Taransaction("select ID_tbl_Kala from tbl_Kala");
                dt_Anbar = s1_class.select_Taransaction("select ID_tbl_Anbar from tbl_Anbar");

                for (int i = 0; i < dt_Kala.Rows.Count; i++)
                {
                    for (int j = 0; j < dt_Anbar.Rows.Count; j++)
                    {
                        // Remaining quantity of this item in this warehouse at the end of the old
                        // year. Row 0 is read without a row count check, so an empty result raises
                        // an exception that the catch below reports.
                        dtTmp = Exec_Proc_Func_Sql_Taransaction_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dt_Kala.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dt_Anbar.Rows[j]["ID_tbl_Anbar"].ToString()), Old_ID_tbl_SalMaly, "one", "@frmBastan_SaleMaly");
                        // Only a positive balance is carried over. A pair with zero or negative
                        // stock gets no opening record at all.
                        if (double.Parse(dtTmp.Rows[0]["Mnd_Kala"].ToString()) > 0)
                        {
                            // The preferred unit cost is the last cost recorded in the old year
                            // for this item, over all its warehouses. The filter string ends with '@', which
                            // the procedure call passes along as part of its criteria.
                            dtSearch = Exec_Proc_Func_Sql_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala_to_next_year", Old_ID_tbl_SalMaly, 0, 0, 0, "AND ID_tbl_Kala = " + dt_Kala.Rows[i]["ID_tbl_Kala"].ToString() + "@", "frmBastan_SaleMaly");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The same figure is stored both as the opening unit cost and as
                                // the last cost, so the new year starts with one cost per item.
                                Tedad_Fi_Kala_class._Avl_Fi_Kala = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Tedad_Fi_Kala_class._Last_Bah_Tam_Kala = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Tedad_Fi_Kala_class._ID_tbl_Kala = long.Parse(dt_Kala.Rows[i]["ID_tbl_Kala"].ToString());
                                Tedad_Fi_Kala_class._ID_tbl_Anbar = int.Parse(dt_Anbar.Rows[j]["ID_tbl_Anbar"].ToString());
                                Tedad_Fi_Kala_class._Avl_Td_Kala = double.Parse(dtTmp.Rows[0]["Mnd_Kala"].ToString());
                                // Quantity and cost come from the old year, but the new record
                                // belongs to the current global fiscal year.
                                Tedad_Fi_Kala_class._ID_tbl_SalMaly = ClassLayer.GlobalVars.Global_ID_tbl_SalMaly;
                                // A failed insert becomes a generic exception with no message of
                                // its own. The catch shows that generic text.
                                if (!Tedad_Fi_Kala_class.Insert_Taransaction())
                                    throw new Exception();
                            }
                            else
                            {
                                // Falls back to the old year's own opening record for the same
                                // item and warehouse. Its opening unit cost is then used for both
                                // the opening and last cost.
                                dtSearch = s1_class.select("select * from tbl_TF_Kala where ID_tbl_SalMaly=" + Old_ID_tbl_SalMaly.ToString() + " and ID_tbl_Kala = " + dt_Kala.Rows[i]["ID_tbl_Kala"].ToString() + " AND ID_tbl_Anbar = " + dt_Anbar.Rows[j]["ID_tbl_Anbar"].ToString());
                                if (dtSearch.Rows.Count > 0)
                                {
                                    Tedad_Fi_Kala_class._Avl_Fi_Kala = double.Parse(dtSearch.Rows[0]["Avl_Fi_Kala"].ToString());
                                    Tedad_Fi_Kala_class._Last_Bah_Tam_Kala = double.Parse(dtSearch.Rows[0]["Avl_Fi_Kala"].ToString());
                                    Tedad_Fi_Kala_class._ID_tbl_Kala = long.Parse(dt_Kala.Rows[i]["ID_tbl_Kala"].ToString());
                                    Tedad_Fi_Kala_class._ID_tbl_Anbar = int.Parse(dt_Anbar.Rows[j]["ID_tbl_Anbar"].ToString());
                                    Tedad_Fi_Kala_class._Avl_Td_Kala = double.Parse(dtTmp.Rows[0]["Mnd_Kala"].ToString());
                                    Tedad_Fi_Kala_class._ID_tbl_SalMaly = ClassLayer.GlobalVars.Global_ID_tbl_SalMaly;
                                    if (!Tedad_Fi_Kala_class.Insert_Taransaction())
                                        throw new Exception();
                                }
                                else
                                {
                                    // With no cost found in either place, the user sees the item's
                                    // name with a zero-cost notice. The throw then ends the whole
                                    // loop, so a second, generic message follows from the catch.
                                    MsgBox.ShowMessage(0, " برای کالای " + dtTmp.Rows[0]["Name_Kala"].ToString() + " فی بهای تمام شده صفر می باشد ");
                                    throw new Exception();
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Records inserted for earlier pairs before the failure are not removed by this
                // method.
                MsgBox.ShowMessage(0, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Removes the current year's opening stock records, but first checks each item against
        /// current stock. Which check runs depends on a stored setting.
        /// </summary>
        private bool Kasr_Mojodi_Kala_To_Next_Year()
        {
            try
            {
                DataTable dt_Kala = new DataTable();

                // Each returned row carries an item, its warehouse, its name and the opening
                // quantity Avl_Td_Kala that was brought into this year.
                dt_Kala = Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala", "Select_Kala_Snd_T_Nxt_Yr", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, 0, 0, 0, "",  "frmBastan_SaleMaly");

                string strMessage = "";

                // When the setting is false, stock comes from Proc_Mnd_Kala and items that allow
                // negative stock get a question instead of a hard stop. When it is true,
                // Proc_Mnd_Kala1 is used and any shortfall blocks the removal.
                if (!Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                {
                    for (int i = 0; i < dt_Kala.Rows.Count; i++)
                    {
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dt_Kala.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dt_Kala.Rows[i]["ID_tbl_Anbar"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "one", "@frmBastan_SaleMaly");
                        // Removing the opening quantity must not drive stock below zero. For
                        // example, current stock 5 and opening quantity 8 give 5 − 8 = −3, which
                        // triggers the warning, while 10 − 8 = 2 passes.
                        if ((double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dt_Kala.Rows[i]["Avl_Td_Kala"].ToString())) < 0)
                        {
                            // An item without permission for negative stock ends the whole removal
                            // with false, and nothing is deleted.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                strMessage = "امکان حذف سند افتتاحیه وجود ندارد" + Environment.NewLine;
                                strMessage = strMessage + " موجودی کالای " + dt_Kala.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                                strMessage = strMessage + "برای انبار پیش فرض منفی می شود" + Environment.NewLine;
                                strMessage = strMessage + ".کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                                MsgBox.ShowMessage(0, strMessage, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                return false;
                            }
                            else
                            {
                                strMessage = "امکان حذف سند افتتاحیه وجود ندارد" + Environment.NewLine;
                                strMessage = strMessage + " موجودی کالای " + dt_Kala.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                                strMessage = strMessage + "برای انبار پیش فرض منفی می شود" + Environment.NewLine;
                                strMessage = strMessage + ".کالا مجوز موجودی منفی دارد " + Environment.NewLine;
                                strMessage = strMessage + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                // The Yes/No question defaults to the second button. A Yes answer
                                // returns false without deleting, and a No answer moves on to the
                                // next item.
                                DialogResult m_Dialog = MsgBox.ShowMessage(0, strMessage, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                if (m_Dialog == DialogResult.Yes)
                                    return false;
                                else if (m_Dialog == DialogResult.No)
                                    continue;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < dt_Kala.Rows.Count; i++)
                    {
                        // In this branch a shortfall is never negotiable: the first item that
                        // would go negative stops the method.
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dt_Kala.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dt_Kala.Rows[i]["ID_tbl_Anbar"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "one", "@frmBastan_SaleMaly");
                        if ((double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dt_Kala.Rows[i]["Avl_Td_Kala"].ToString())) < 0)
                        {
                            MsgBox.ShowMessage(0, " امکان حذف سند افتتاحیه وجود ندارد، موجودی کالا: " + dt_Kala.Rows[i]["Name_Kala"].ToString() + "  برای انبار پیش فرض انتخاب شده، منفی می شود ");
                            return false;
                        }
                    }
                }
                // Deletion starts only after every row has passed the check, so a refusal leaves
                // all opening records in place.
                for (int i = 0; i < dt_Kala.Rows.Count; i++)
                {
                    // Only the item and year are set before each delete. Every row for the same
                    // item therefore triggers a delete with identical keys.
                    Tedad_Fi_Kala_class._ID_tbl_Kala = long.Parse(dt_Kala.Rows[i]["ID_tbl_Kala"].ToString());
                    Tedad_Fi_Kala_class._ID_tbl_SalMaly = ClassLayer.GlobalVars.Global_ID_tbl_SalMaly;

                    // A failed delete throws. Records deleted for earlier rows are not restored by
                    // this method.
                    if (!Tedad_Fi_Kala_class.Delete_Taransaction())
                        throw new Exception();
                }

                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes the same opening records as the checked version, for the same item list, but
        /// without any stock check or user question.
        /// </summary>
        private bool Kasr_Mojodi_Kala_To_Next_Year1()
        {
            try
            {
                DataTable dt_Kala = new DataTable();

                dt_Kala = Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala", "Select_Kala_Snd_T_Nxt_Yr", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, 0, 0, 0, "",  "frmBastan_SaleMaly");

                for (int i = 0; i < dt_Kala.Rows.Count; i++)
                {
                    Tedad_Fi_Kala_class._ID_tbl_Kala = long.Parse(dt_Kala.Rows[i]["ID_tbl_Kala"].ToString());
                    Tedad_Fi_Kala_class._ID_tbl_SalMaly = ClassLayer.GlobalVars.Global_ID_tbl_SalMaly;

                    if (!Tedad_Fi_Kala_class.Delete_Taransaction())
                        throw new Exception();
                }


                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message);
                return false;
            }
        }
    }
}
