/*
 * Checks each row of the grid dg by comparing its quantity in Tedad_Radif_Str[i] with the Mnd_Kala
 * figure that Exec_Proc_Func_Sql_class.Mnd_Kala returns for the row's ID_tbl_Kala, the value
 * selected in cmbAnbar_Mabda or cmbAnbar_Magsad, Global_ID_tbl_SalMaly and the date span from
 * Global_BeginDate_SalMaly to txtDt_EAnb. Rows with a positive ID_tbl_F_Aglm also have their
 * stored Tedad read from tbl_F_Aglm and folded into the comparison. The methods ending in 1 differ
 * from their partners only in calling Proc_Mnd_Kala1 instead of Proc_Mnd_Kala. Each method
 * overwrites the shared fields dtSearch and dtAglam_Search, stops at the first failing row with a
 * message naming it, and returns false; any exception is shown and also yields false.
 * Tedad_Radif_Str must already hold one quantity per grid row, in grid order, before any of them
 * is called.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
using FarsiMessageBox;
using ClassLayer.Factor;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmEntegal_Beyn_Anbar : Form
    {
        /// <summary>
        /// Returns true only when every row's quantity fits within the Mnd_Kala figure for the
        /// cmbAnbar_Mabda selection up to the entered date. Rows with ID_tbl_F_Aglm of zero or less
        /// compare against Mnd_Kala alone, and other rows compare against Mnd_Kala plus their
        /// stored Tedad.
        /// </summary>
        private bool Check_Mojodi_Kala_In_Anbar_Mabda()
        {
            try
            {
                // Rows are checked in grid order and the method returns at the first failure, so
                // later rows are not examined and at most one message is shown.
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    // Zero or less takes the branch that uses Mnd_Kala alone; a positive value
                    // takes the branch that also reads the row's stored Tedad. A blank or
                    // non-numeric cell throws and ends in the catch below.
                    if (long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim()) <= 0)
                    {
                        // The span runs from Global_BeginDate_SalMaly to the text in txtDt_EAnb,
                        // which passes through Sql_Str so an embedded single quote is doubled
                        // instead of closing the literal.
                        string Dt_E_in_Aglam = "N'" + Global_BeginDate_SalMaly + "' AND N'" + Sql_Str(txtDt_EAnb.Text) + "'";
                        // The span and the suffix "@frmEntegal_Beyn_Anbar" travel together as one
                        // string argument; the ID_tbl_Kala cell and the cmbAnbar_Mabda selection
                        // are parsed first, and a missing selection throws into the catch.
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(cmbAnbar_Mabda.SelectedValue.ToString()), Global_ID_tbl_SalMaly, "One_To_Date", Dt_E_in_Aglam + "@frmEntegal_Beyn_Anbar");

                        // When the procedure returns no row there is no figure to compare with, so
                        // the else branch rejects the row whatever its quantity.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Only the first returned row is read, and the test is strictly
                            // greater: a quantity of 8 against Mnd_Kala 5 fails, while 5 against 5
                            // passes.
                            if (Tedad_Radif_Str[i] > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                            {
                                // Row numbers in the message are one-based, so grid index 0 is
                                // reported as row 1.
                                FarsiMessageBox.MsgBox.ShowMessage(0, "تعداد کالای وارد شده در ردیف " + (i + 1).ToString() + " بیشتر از موجودی کالا در انبار مبدا تا تاریخ جاری می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                        else
                        {
                            // Uses the same text as the over-quantity case above, so the user sees
                            // no difference between an empty result and a shortfall.
                            FarsiMessageBox.MsgBox.ShowMessage(0, "تعداد کالای وارد شده در ردیف " + (i + 1).ToString() + " بیشتر از موجودی کالا در انبار مبدا تا تاریخ جاری می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else
                    {
                        // بایستی موجودی کالا به اندازه تعداد و آغام لیست شده در انبار مبداء موجود باشد
                        string Dt_E_in_Aglam = "'" + Global_BeginDate_SalMaly + "' AND '" + Sql_Str(txtDt_EAnb.Text) + "'";
                        // For a row with a positive ID, both the Mnd_Kala figure and the row's own
                        // stored Tedad feed the limit tested below.
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(cmbAnbar_Mabda.SelectedValue.ToString()), Global_ID_tbl_SalMaly, "One_To_Date", Dt_E_in_Aglam + "@frmEntegal_Beyn_Anbar");
                        // The ID is parsed to long and turned back into text before concatenation,
                        // so only a number reaches the query text.
                        dtAglam_Search = kala_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim()).ToString());
                        // Reads the first returned row of tbl_F_Aglm for this ID, giving the
                        // quantity currently stored for the row.
                        double T_Aglam = double.Parse(dtAglam_Search.Rows[0]["Tedad"].ToString());
                        // The limit is Mnd_Kala plus the stored Tedad. Example: Mnd_Kala 5 and
                        // stored Tedad 3 give a limit of 8, so entering 8 passes and 9 fails.
                        if (Tedad_Radif_Str[i] > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) + T_Aglam)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "تعداد کالای وارد شده در ردیف " + (i + 1).ToString() + " بیشتر از موجودی کالا در انبار مبدا تا تاریخ جاری می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // Reached only when no row failed; an empty grid also ends here, with no lookups
                // at all.
                return true;

            }
            catch (Exception ex)
            {
                // Any exception, such as a parse failure, an empty combo selection or a failed
                // query, is shown with its own message and counts as a failed check.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Same row rules, branches and messages as Check_Mojodi_Kala_In_Anbar_Mabda, but the
        /// Mnd_Kala figure comes from Proc_Mnd_Kala1.
        /// </summary>
        private bool Check_Mojodi_Kala_In_Anbar_Mabda1()
        {
            try
            {
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    if (long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim()) <= 0)
                    {
                        string Dt_E_in_Aglam = "'" + Global_BeginDate_SalMaly + "' AND '" + Sql_Str(txtDt_EAnb.Text) + "'";
                        // The procedure name is the only change; the item, combo value, year, mode
                        // and span arguments are laid out as in the first method.
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(cmbAnbar_Mabda.SelectedValue.ToString()), Global_ID_tbl_SalMaly, "One_To_Date", Dt_E_in_Aglam + "@frmEntegal_Beyn_Anbar");

                        if (dtSearch.Rows.Count > 0)
                        {
                            if (Tedad_Radif_Str[i] > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "تعداد کالای وارد شده در ردیف " + (i + 1).ToString() + " بیشتر از موجودی کالا در انبار مبدا تا تاریخ جاری می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "تعداد کالای وارد شده در ردیف " + (i + 1).ToString() + " بیشتر از موجودی کالا در انبار مبدا تا تاریخ جاری می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else
                    {
                        // بایستی موجودی کالا به اندازه تعداد و آغام لیست شده در انبار مبداء موجود باشد
                        string Dt_E_in_Aglam = "'" + Global_BeginDate_SalMaly + "' AND '" + Sql_Str(txtDt_EAnb.Text) + "'";
                        // Proc_Mnd_Kala1 again supplies the figure that the stored Tedad is added
                        // to in the test below.
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(cmbAnbar_Mabda.SelectedValue.ToString()), Global_ID_tbl_SalMaly, "One_To_Date", Dt_E_in_Aglam + "@frmEntegal_Beyn_Anbar");
                        dtAglam_Search = kala_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim()).ToString());
                        double T_Aglam = double.Parse(dtAglam_Search.Rows[0]["Tedad"].ToString());
                        if (Tedad_Radif_Str[i] > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) + T_Aglam)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "تعداد کالای وارد شده در ردیف " + (i + 1).ToString() + " بیشتر از موجودی کالا در انبار مبدا تا تاریخ جاری می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                return true;

            }
            catch (Exception ex)
            {
                // As in the other checks, an exception is reported and the method returns false.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Returns false when lowering the quantity of a row with a positive ID_tbl_F_Aglm would
        /// take out more than the Mnd_Kala figure for the cmbAnbar_Magsad selection up to the
        /// entered date.
        /// </summary>
        private bool Check_Mojodi_Kala_In_Anbar_Magsad()
        {
            try
            {
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    // Only rows with a positive ID_tbl_F_Aglm are checked; all other rows pass
                    // without any lookup.
                    if (long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim()) > 0)
                    {
                        // باید بقیه موجودی کالا در لیست  سال تا تاریخ جاری در انبار مقصد باشد تا تعدادی که کاهش داده می شود همچنان منفی نشود
                        string Dt_E_in_Aglam = "'" + Global_BeginDate_SalMaly + "' AND '" + Sql_Str(txtDt_EAnb.Text) + "'";
                        // Same lookup as the Mabda checks, but keyed by the value selected in
                        // cmbAnbar_Magsad.
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(cmbAnbar_Magsad.SelectedValue.ToString()), Global_ID_tbl_SalMaly, "One_To_Date", Dt_E_in_Aglam + "@frmEntegal_Beyn_Anbar");

                        // تعداد آغام لیست شده کالا در انبار مقصد را پیدا کن
                        dtAglam_Search = kala_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim()).ToString());

                        // The stored Tedad is read before this test because both branches below
                        // compare against it.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Only a decrease is tested: an entered quantity equal to or above the
                            // stored Tedad passes without looking at Mnd_Kala.
                            if (Tedad_Radif_Str[i] < double.Parse(dtAglam_Search.Rows[0]["Tedad"].ToString()))
                            {
                                // آغام لیست شده در انبار مقصد تعداد ورودی از آن کم شده است
                                if (double.Parse(dtAglam_Search.Rows[0]["Tedad"].ToString()) - Tedad_Radif_Str[i] > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                                {
                                    // The decrease is stored Tedad minus the new quantity.
                                    // Example: stored 10 and new 4 give a decrease of 6, which
                                    // fails against Mnd_Kala 5 and passes against Mnd_Kala 6.
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "تعداد کالای وارد شده در ردیف " + (i + 1).ToString() + " را نمیتوانید کاهش دهید. زیرا موجودی کالا در انبار مقصد تا تاریخ جاری منفی می شود ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // With no figure returned, any decrease is rejected, while keeping or
                            // raising the quantity still passes.
                            if (Tedad_Radif_Str[i] < double.Parse(dtAglam_Search.Rows[0]["Tedad"].ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "تعداد کالای وارد شده در ردیف " + (i + 1).ToString() + " را نمیتوانید کاهش دهید. زیرا موجودی کالا در انبار مقصد تا تاریخ جاری منفی می شود ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }

                // Also returned when the grid holds no row with a positive ID_tbl_F_Aglm.
                return true;

            }
            catch (Exception ex)
            {
                // An exception anywhere in the loop is reported and treated as a failed check.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Same rules and messages as Check_Mojodi_Kala_In_Anbar_Magsad, except that the Mnd_Kala
        /// figure comes from Proc_Mnd_Kala1.
        /// </summary>
        private bool Check_Mojodi_Kala_In_Anbar_Magsad1()
        {
            try
            {
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    if (long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim()) > 0)
                    {
                        // باید بقیه موجودی کالا در لیست  سال تا تاریخ جاری در انبار مقصد باشد تا تعدادی که کاهش داده می شود همچنان منفی نشود
                        string Dt_E_in_Aglam = "'" + Global_BeginDate_SalMaly + "' AND '" + Sql_Str(txtDt_EAnb.Text) + "'";
                        // Proc_Mnd_Kala1 is called with the cmbAnbar_Magsad selection; the
                        // decrease test below is unchanged.
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(cmbAnbar_Magsad.SelectedValue.ToString()), Global_ID_tbl_SalMaly, "One_To_Date", Dt_E_in_Aglam + "@frmEntegal_Beyn_Anbar");

                        // تعداد آغام لیست شده کالا در انبار مقصد را پیدا کن
                        dtAglam_Search = kala_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim()).ToString());

                        if (dtSearch.Rows.Count > 0)
                        {
                            if (Tedad_Radif_Str[i] < double.Parse(dtAglam_Search.Rows[0]["Tedad"].ToString()))
                            {
                                // آغام لیست شده در انبار مقصد تعداد ورودی از آن کم شده است
                                if (double.Parse(dtAglam_Search.Rows[0]["Tedad"].ToString()) - Tedad_Radif_Str[i] > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "تعداد کالای وارد شده در ردیف " + (i + 1).ToString() + " را نمیتوانید کاهش دهید. زیرا موجودی کالا در انبار مقصد تا تاریخ جاری منفی می شود ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            if (Tedad_Radif_Str[i] < double.Parse(dtAglam_Search.Rows[0]["Tedad"].ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "تعداد کالای وارد شده در ردیف " + (i + 1).ToString() + " را نمیتوانید کاهش دهید. زیرا موجودی کالا در انبار مقصد تا تاریخ جاری منفی می شود ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }

                return true;

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Prepares text for use inside a single-quoted SQL literal by doubling each single quote,
        /// with null treated as empty text. Example: "a'b" becomes "a''b", and null becomes an
        /// empty string.
        /// </summary>
        private static string Sql_Str(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }
    }
}
