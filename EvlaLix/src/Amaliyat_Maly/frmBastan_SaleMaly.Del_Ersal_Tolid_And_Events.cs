/*
 * Decides whether, and then how, send-to-production rows carried into the current fiscal year from
 * the previous one can be removed, and wires the form's closing keys and disposal. Both delete
 * helpers query tbl_Send_Tld for the year in GlobalVars.Global_ID_tbl_SalMaly with Trns_F_Old=1,
 * so they cover the same rows. The first only checks for blocking receipts and reports them. The
 * second deletes each row together with the records attached to it through its ID and its
 * ID_tbl_S1.
 */
#pragma warning disable 1591

using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Amaliyat_Maly
{
    partial class frmBastan_SaleMaly
    {
        /// <summary>
        /// Returns true only when no carried-over send row is referenced by any tbl_Daryaft_Tld
        /// row, including when the year has no such rows at all.
        /// </summary>
        private bool Del_Ersal_Tolid_To_Next_Year()
        {
            try
            {

                DataTable dt = new DataTable();
                String Msg = "";

                dt = s1_class.select_Taransaction("select ID_tbl_Send_Tld,Number_Send_Tld,ID_tbl_S1 from tbl_Send_Tld where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " and Trns_F_Old=1");

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Overwrites the class-level dtSearch on every pass, so after a false return
                    // it holds the receipt rows for the blocking send.
                    dtSearch = s1_class.select_Taransaction("select Number_Daryaft_Tld from tbl_Daryaft_Tld where ID_tbl_Send_Tld=" + dt.Rows[i]["ID_tbl_Send_Tld"]);

                    // Stops at the first referenced send row, so only one conflict is reported
                    // even when several exist.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The message names both the send number and the first matching receipt
                        // number taken from dtSearch.
                        Msg = " ارسال به تولید به شماره: " + dt.Rows[i]["Number_Send_Tld"] + Environment.NewLine;
                        Msg = Msg + "از سال مالی قبل انتقال یافته است" + Environment.NewLine;
                        Msg = Msg + " و در دریافت از تولید به شماره: " + dtSearch.Rows[0]["Number_Daryaft_Tld"] + Environment.NewLine;
                        Msg = Msg + "استفاده شده است. امکان حذف وجود ندارد";
                        FarsiMessageBox.MsgBox.ShowMessage(0, Msg, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return false;
                    }
                }
                return true;

            }
            catch (Exception ex)
            {
                // A query failure also returns false, so a caller sees the same result as for a
                // blocked delete.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                return false;
            }
        }
        /// <summary>
        /// Each step's false result is turned into an exception so that one catch reports it and
        /// the whole method returns false.
        /// </summary>
        private bool Del_Ersal_Tolid_To_Next_Year1()
        {
            try
            {
                DataTable dt = new DataTable();

                dt = s1_class.select_Taransaction("select ID_tbl_Send_Tld,ID_tbl_S1 from tbl_Send_Tld where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " and Trns_F_Old=1");

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // For a row with send ID 17 and S1 ID 5, the steps delete tbl_Send_Tld-typed
                    // file rows and factor rows for 17, then send 17, then tbl_S1-typed file rows,
                    // s2 rows and the s1 row for 5, in that order. A null ID becomes an empty
                    // string and makes long.Parse throw into the catch.
                    files_F_class._ID_tbl_F = long.Parse(dt.Rows[i]["ID_tbl_Send_Tld"].ToString());
                    files_F_class._Type_tbl_F = "tbl_Send_Tld";
                    if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false)
                        throw new Exception();
                    Aglam_Factor_class._ID_tbl_F = long.Parse(dt.Rows[i]["ID_tbl_Send_Tld"].ToString());
                    Aglam_Factor_class._Type_tbl_F = "tbl_Send_Tld";
                    if (Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction() == false)
                        throw new Exception();
                    Send_class._ID_tbl_Send_Tld = long.Parse(dt.Rows[i]["ID_tbl_Send_Tld"].ToString());
                    if (Send_class.Delete_Taransaction() == false)
                        throw new Exception();
                    files_S1_class._ID_tbl = long.Parse(dt.Rows[i]["ID_tbl_S1"].ToString());
                    files_S1_class._Typ_Tbl = "tbl_S1";
                    if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false)
                        throw new Exception();
                    s2_class._ID_tbl_S1 = long.Parse(dt.Rows[i]["ID_tbl_S1"].ToString());
                    if (s2_class.Delete_By_ID_tbl_S1_Taransaction() == false)
                        throw new Exception();
                    s1_class._ID_tbl_S1 = long.Parse(dt.Rows[i]["ID_tbl_S1"].ToString());
                    if (s1_class.Delete_Taransaction() == false)
                        throw new Exception();

                }
                return true;

            }
            catch (Exception ex)
            {
                // A failing step throws an exception with no message, so the text shown is the
                // default exception message and the remaining rows are not processed.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                return false;
            }
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void frmBastan_SaleMaly_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form the same way the back button does. The KeyDown event only
            // reaches here for keys pressed inside child controls if the form's KeyPreview is on.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
        private void frmBastan_SaleMaly_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when the designer created container-owned components,
            // hence the check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

#pragma warning restore 1591
