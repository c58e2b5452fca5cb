/*
 * Decides whether the role ticks on this form may be saved by looking in each table that refers to
 * the party, in a fixed order, and refusing to drop any role that the stored record has and that a
 * reference still needs. Each step runs a query through Tarafhesab_class.select into the shared
 * dtSearch table. It then compares the stored flag in the first row of dtOld_TarafHesab with the
 * live state of the matching checkbox. dtOld_TarafHesab, ID_tbl_TarafHesab1 and TCode_TarafHesab
 * must already describe the record being edited before the call, since every step reads them. The
 * first blocking step shows its message and ends the method, and reaching the end means every step
 * passed.
 */
using ClassLayer;
using DorlaRex;
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmNew_TarafHesab : Form
    {
        #region Check_CheckBox

        /// <summary>
        /// Decides whether the role ticks on this form may be saved. Returns true only when no role
        /// that is set in the stored record (dtOld_TarafHesab) and unticked now is still
        /// referenced; otherwise it shows one warning for the first conflict found and returns
        /// false. Ticking a role or keeping it ticked never blocks. The checks run in a fixed
        /// order, and that order decides which message appears when several usages exist.
        /// </summary>
        private bool Check_Change_Type_TarafHesab_This_Sal_Maly()
        {
            // Any failure below is caught and turned into a block, not a pass. That includes a
            // query error, an empty dtOld_TarafHesab, or a flag text that is not a boolean.
            try
            {
                // dtSearch is a shared field that every step overwrites. After this method it
                // holds the result of whichever query ran last.
                dtSearch = Tarafhesab_class.select("select Bzy_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // Convert.ToBoolean reads the text of the stored flag and accepts "True" or
                // "False" in any case. A NULL column gives empty text, which throws and ends in
                // the catch, blocking the save.
                if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Bzy_TarafHesab"].ToString())))//دریافت بازاریاب
                {
                    // This block is keyed to the stored Bzy_TarafHesab flag but guards the
                    // employee tick. A party saved with that flag cannot lose its employee tick
                    // here, whatever else is ticked.
                    if (!chk_Karmand_TarafHesab.Checked)
                    {
                        // This step's decision rests on two inputs: the stored Bzy_TarafHesab text
                        // and the employee checkbox. Example: a stored "True" with the box cleared
                        // shows this message and returns false. A stored "False" goes straight on
                        // to the tbl_Users step.
                        FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید، از این طرفحساب به عنوان بازاریاب استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Returning at once means later steps never run, so the user sees one
                        // conflict per save attempt.
                        return false;
                    }
                }
                // ------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_Users where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // Any row counts. One row in tbl_Users pointing at this party is enough to keep
                // the employee tick.
                if (dtSearch.Rows.Count > 0)
                {
                    // The nesting is usage first, then the stored flag, then the current tick. A
                    // role that was never saved, or a party with no usage, always passes this
                    // step.
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString())))//دریافت کارمندی
                    {
                        // Karmand_TarafHesab is parsed only when a step has rows. A malformed
                        // Karmand_TarafHesab text therefore goes unnoticed for a party with no
                        // usages, and throws into the catch only once some table refers to the
                        // party.
                        if (!chk_Karmand_TarafHesab.Checked)
                        {
                            // Only the message text differs between steps. The title, captions,
                            // buttons, icon, default button and right-aligned layout are passed
                            // the same way everywhere.
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید، از این طرفحساب به عنوان کاربر سیستم استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // Worked case: tbl_Users has one row for the party, the stored
                            // Karmand_TarafHesab is "True" and the box is now cleared. The method
                            // stops here, and tbl_Anbar and every later table are never queried.
                            return false;
                        }
                    }
                }
                // ------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_Anbar where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // Same rule as the tbl_Users step, applied to tbl_Anbar. Only the table and the
                // message differ.
                if (dtSearch.Rows.Count > 0)
                {
                    // Karmand_TarafHesab is read again from row 0 at each step rather than kept in
                    // a local. It gives the same value every time only because nothing in this
                    // method changes dtOld_TarafHesab.
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString())))//دریافت کارمندی
                    {
                        // A box left ticked passes even when tbl_Anbar has rows. This step can
                        // only stop the clearing of a tick that was stored as set.
                        if (!chk_Karmand_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید، از این طرفحساب به عنوان انباردار استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // A false return here leaves dtSearch holding the tbl_Anbar rows for
                            // any code that reads the field after the call.
                            return false;
                        }
                    }
                }
                //-------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_SA where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // Same rule, applied to tbl_SA.
                if (dtSearch.Rows.Count > 0)
                {
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString())))//دریافت کارمندی
                    {
                        if (!chk_Karmand_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید، از این طرفحساب به عنوان صاحب سرمایه استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_Khod where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // Same rule, applied to tbl_Khod.
                if (dtSearch.Rows.Count > 0)
                {
                    // The row count decides, not the row content. One row or a thousand in
                    // tbl_Khod give the same outcome.
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString())))//دریافت کارمندی
                    {
                        if (!chk_Karmand_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید، از این طرفحساب به عنوان مامور پخش استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // ------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_Tankhah where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // Same rule, applied to tbl_Tankhah.
                if (dtSearch.Rows.Count > 0)
                {
                    // Six steps in a row, tbl_Users through tbl_Tankhah, guard the employee tick.
                    // A party used in several of them sees the earliest table's message, and
                    // because the order never changes, clearing the tick again on a later attempt
                    // shows that same message.
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString())))//دریافت کارمندی
                    {
                        if (!chk_Karmand_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید، از این طرفحساب به عنوان تنخواه گردان استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // Passing all six of these employee steps does not yet allow clearing
                            // the employee tick. The receipt, payment, instalment,
                            // service-invoice, tbl_Ers, voucher and tbl_Haz_F steps below can
                            // still block it.
                            return false;
                        }
                    }
                }
                // ------------------------------------------
                //دریافت مشتری
                //دریافت تامین کننده
                //دریافت کارمندی
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab,Typ_DA from tbl_DA where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // Every matching row's Typ_DA is compared below. The three tests are separate ifs
                // on each row's value. A Typ_DA other than the three listed codes lets this step
                // pass.
                foreach (System.Data.DataRow row in dtSearch.Rows)
                {
                    // String == here is an exact, case-sensitive comparison against the stored
                    // type code.
                    if (row["Typ_DA"].ToString() == "Typ_DA_MSH")
                    {
                        // Each row is tested against all three codes. The literals differ, so only
                        // one can match a given Typ_DA value, and each row is checked for one role
                        // at most.
                        if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString())))//دریافت مشتری
                        {
                            // Example: tbl_DA returns a Typ_DA_TA row and then a Typ_DA_MSH row,
                            // both flags are stored as set, and both ticks are cleared. The first
                            // row blocks with the supplier message, and the customer row is never
                            // reached.
                            if (!chkKharidar_TarafHesab.Checked)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید، از این طرفحساب در رسید دریافت به عنوان مشتری استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // A blocking row ends the foreach as well as the method, so the
                                // remaining tbl_DA rows are not examined.
                                return false;
                            }
                        }
                    }
                    if (row["Typ_DA"].ToString() == "Typ_DA_TA")
                    {
                        // Tamin_Konande_TarafHesab is parsed only when a row carries this code.
                        // The query has no ORDER BY, so the order in which the database returns
                        // rows decides which message or parse error comes first.
                        if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Tamin_Konande_TarafHesab"].ToString())))//دریافت تامین کننده
                        {
                            if (!chkTamin_Konande_TarafHesab.Checked)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک تامین کننده این طرفحساب نمی باشید، از این طرفحساب در رسید دریافت به عنوان تامین کننده استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Employee receipts protect the same employee tick as the tbl_Users through
                    // tbl_Tankhah steps, which adds one more place that can block clearing it.
                    if (row["Typ_DA"].ToString() == "Typ_DA_KA")
                    {
                        if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString())))//دریافت کارمندی
                        {
                            if (!chk_Karmand_TarafHesab.Checked)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید، از این طرفحساب در رسید دریافت به عنوان کارمندی استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // If no row blocks, the loop ends with dtSearch still holding
                                // every tbl_DA row, and the next statement replaces them.
                                return false;
                            }
                        }
                    }
                }
                //-----------------------------------------------
                //پرداخت مشتری
                //پرداخت تامین کننده
                //پرداخت کارمندی
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab,Typ_PA from tbl_PA where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // Same layout as the tbl_DA step, for payments, with Typ_PA codes and the same
                // every-row rule.
                foreach (System.Data.DataRow row in dtSearch.Rows)
                {
                    // Rows here carry Typ_PA instead of Typ_DA. The literals end in the same
                    // suffixes (_MSH, _TA, _KA) and map to the same three stored flags as in the
                    // receipts step.
                    if (row["Typ_PA"].ToString() == "Typ_PA_MSH")
                    {
                        if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString())))//دریافت مشتری
                        {
                            if (!chkKharidar_TarafHesab.Checked)
                            {
                                // This message differs from the matching receipts message only in
                                // the kind of document it names.
                                FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید، از این طرفحساب در رسید پرداخت به عنوان مشتری استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Supplier payments check the same stored supplier flag and the same checkbox
                    // as supplier receipts.
                    if (row["Typ_PA"].ToString() == "Typ_PA_TA")
                    {
                        if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Tamin_Konande_TarafHesab"].ToString())))//دریافت تامین کننده
                        {
                            if (!chkTamin_Konande_TarafHesab.Checked)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک تامین کننده این طرفحساب نمی باشید، از این طرفحساب در رسید پرداخت به عنوان تامین کننده استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Employee payments guard the employee tick too. With receipts, either table
                    // can block clearing that one role.
                    if (row["Typ_PA"].ToString() == "Typ_PA_KA")
                    {
                        if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString())))//دریافت کارمندی
                        {
                            if (!chk_Karmand_TarafHesab.Checked)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید، از این طرفحساب در رسید پرداخت به عنوان کارمندی استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }
                //-----------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab,ID_tbl_G1 from tbl_G1 where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // ID_tbl_G1 is selected only so the message can name the instalment. Only the
                // first matching row is shown.
                if (dtSearch.Rows.Count > 0)
                {
                    // Only the employee flag is checked for tbl_G1, so the customer and supplier
                    // ticks can be cleared whatever tbl_G1 holds. Example: rows with ID_tbl_G1
                    // values 7 and 12, returned in that order, put only 7 in the message.
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString())))//دریافت کارمندی
                    {
                        if (!chk_Karmand_TarafHesab.Checked)
                        {
                            // A NULL ID_tbl_G1 would print as empty text in the middle of the
                            // sentence. The call would not throw.
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید، از این طرفحساب در اقساط به شماره " + dtSearch.Rows[0]["ID_tbl_G1"].ToString() + " استفاده شده است" , "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_P_Kh where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // The tbl_P_Kh, tbl_F_Kh and tbl_BB steps all guard the supplier tick. A single
                // row in any of them blocks removing it.
                if (dtSearch.Rows.Count > 0)
                {
                    // The supplier flag is parsed only after tbl_P_Kh returns a row. For a party
                    // never used there, this step costs one query and nothing else.
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Tamin_Konande_TarafHesab"].ToString())))//دریافت تامین کننده
                    {
                        if (!chkTamin_Konande_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک تامین کننده این طرفحساب نمی باشید، از این طرفحساب در پیش فاکتور خرید استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_F_Kh where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // Same supplier guard, against tbl_F_Kh. It runs only when the tbl_P_Kh step did
                // not return.
                if (dtSearch.Rows.Count > 0)
                {
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Tamin_Konande_TarafHesab"].ToString())))//دریافت تامین کننده
                    {
                        if (!chkTamin_Konande_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک تامین کننده این طرفحساب نمی باشید، از این طرفحساب در فاکتور خرید استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_BB where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // Last of the three supplier-table steps. The checks after it move to the customer
                // tick.
                if (dtSearch.Rows.Count > 0)
                {
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Tamin_Konande_TarafHesab"].ToString())))//دریافت تامین کننده
                    {
                        if (!chkTamin_Konande_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک تامین کننده این طرفحساب نمی باشید، از این طرفحساب در فاکتور برگشت از خرید استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_PF where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // The tbl_PF, tbl_FF, tbl_FBB, service-invoice and tbl_Z steps guard the customer
                // tick in the same way.
                if (dtSearch.Rows.Count > 0)
                {
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString())))//دریافت مشتری
                    {
                        if (!chkKharidar_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید، از این طرفحساب در پیش فاکتور فروش استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // Returning here means tbl_FF, tbl_FBB and the later customer steps
                            // are not queried, so the user learns of other usages one save attempt
                            // at a time.
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_FF where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // Same customer guard, against tbl_FF.
                if (dtSearch.Rows.Count > 0)
                {
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString())))//دریافت مشتری
                    {
                        if (!chkKharidar_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید، از این طرفحساب در فاکتور فروش استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_FBB where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // Same customer guard, against tbl_FBB.
                if (dtSearch.Rows.Count > 0)
                {
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString())))//دریافت مشتری
                    {
                        if (!chkKharidar_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید، از این طرفحساب در فاکتور برگشت از فروش استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_PFF_KHed where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // Each *_KHed table is queried twice. One lookup goes by ID_tbl_TarafHesab for the
                // customer tick and one by ID_tbl_TarafHesab_Moj for the employee tick, so the
                // same table can block the party in either role.
                if (dtSearch.Rows.Count > 0)
                {
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString())))//دریافت مشتری
                    {
                        if (!chkKharidar_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید، از این طرفحساب در فاکتور پیش فروش خدمت استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_PFF_KHed where ID_tbl_TarafHesab_Moj=" + ID_tbl_TarafHesab1);
                // The party is matched here through ID_tbl_TarafHesab_Moj, while the selected
                // column is still ID_tbl_TarafHesab. The select list has no effect because only
                // Rows.Count is read.
                if (dtSearch.Rows.Count > 0)
                {
                    // A party that appears on these rows only in the ID_tbl_TarafHesab column
                    // passes this employee check, because the filter is on the _Moj column alone.
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString())))//دریافت کارمندی
                    {
                        if (!chk_Karmand_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید، از این طرفحساب در فاکتور پیش فروش خدمت به عنوان مجری(اجرا کننده)خدمت استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_FF_KHed where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // Same pair of lookups for tbl_FF_KHed, customer first. A party used in both roles
                // whose two ticks are both cleared sees the customer message.
                if (dtSearch.Rows.Count > 0)
                {
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString())))//دریافت مشتری
                    {
                        if (!chkKharidar_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید، از این طرفحساب در فاکتور فروش خدمت استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_FF_KHed where ID_tbl_TarafHesab_Moj=" + ID_tbl_TarafHesab1);
                // Employee lookup on tbl_FF_KHed through the _Moj column, as with tbl_PFF_KHed.
                if (dtSearch.Rows.Count > 0)
                {
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString())))//دریافت کارمندی
                    {
                        if (!chk_Karmand_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید، از این طرفحساب در فاکتور فروش خدمت به عنوان مجری(اجرا کننده)خدمت استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_FFB_KHed where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // Third *_KHed table, with the same two-lookup pattern.
                if (dtSearch.Rows.Count > 0)
                {
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString())))//دریافت مشتری
                    {
                        if (!chkKharidar_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید، از این طرفحساب در فاکتور برگشت از فروش خدمت استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_FFB_KHed where ID_tbl_TarafHesab_Moj=" + ID_tbl_TarafHesab1);
                // Employee lookup on tbl_FFB_KHed through the _Moj column, matching the two
                // earlier *_KHed tables.
                if (dtSearch.Rows.Count > 0)
                {
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString())))//دریافت کارمندی
                    {
                        if (!chk_Karmand_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید، از این طرفحساب در فاکتور برگشت از فروش خدمت به عنوان مجری(اجرا کننده)خدمت استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_Z where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                // tbl_Z guards only the customer tick. The tbl_Haz_F step further down also covers
                // tbl_Z invoices, but it matches by role text, not by column.
                if (dtSearch.Rows.Count > 0)
                {
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString())))//دریافت مشتری
                    {
                        if (!chkKharidar_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید، از این طرفحساب در فاکتور ضایعات استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                dtSearch = Tarafhesab_class.select("select ID_tbl_Taraf_Fers from tbl_Ers where ID_tbl_Taraf_Fers=" + ID_tbl_TarafHesab1);
                // tbl_Ers is matched by ID_tbl_Taraf_Fers, not ID_tbl_TarafHesab, so only rows
                // that name the party in that column count.
                if (dtSearch.Rows.Count > 0)
                {
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString())))//دریافت کارمندی
                    {
                        if (!chk_Karmand_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک کارمند این طرفحساب نمی باشید، از این طرفحساب در ارسال فاکتور به عنوان فرستنده استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                //دریافت مشتری
                dtSearch = Tarafhesab_class.select(@"select Code_Hst_S2 from tbl_S2 where Code_Hst_S2=N'" + TCode_TarafHesab.Text.Replace("'", "''") + "' and Code_Hsmt_S2=N'110301'");
                // Each tbl_S2 step pairs one Code_Hsmt_S2 literal with the role named in the
                // comment above it. The literal must match how vouchers store that code, or the
                // step finds nothing and passes.
                if (dtSearch.Rows.Count > 0)
                {
                    // Unlike the ID-based steps, the tbl_S2 lookups match the code as it stands in
                    // TCode_TarafHesab now, not the stored code. Editing the code box before
                    // saving changes what these three steps find. Single quotes are doubled so the
                    // code stays inside the N'...' literal: a code A'1 is sent as A''1.
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString())))//دریافت مشتری
                    {
                        if (!chkKharidar_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید، از این طرفحساب در سند به عنوان مشتری استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                //تامین کننده
                dtSearch = Tarafhesab_class.select(@"select Code_Hst_S2 from tbl_S2 where Code_Hst_S2=N'" + TCode_TarafHesab.Text.Replace("'", "''") + "' and Code_Hsmt_S2=N'210101'");
                // Same code-based lookup with the second Code_Hsmt_S2 literal, tied to the
                // supplier flag.
                if (dtSearch.Rows.Count > 0)
                {
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Tamin_Konande_TarafHesab"].ToString())))//دریافت تامین کننده
                    {
                        if (!chkTamin_Konande_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک تامین کننده این طرفحساب نمی باشید، از این طرفحساب در سند به عنوان تامین کننده استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-----------------------------------------------
                //کارمند
                dtSearch = Tarafhesab_class.select(@"select Code_Hst_S2 from tbl_S2 where Code_Hst_S2=N'" + TCode_TarafHesab.Text.Replace("'", "''") + "' and Code_Hsmt_S2=N'210209'");
                // Third code-based lookup, tied to the employee flag. The three Code_Hsmt_S2
                // literals differ, so a single voucher line can match at most one of these steps.
                if (dtSearch.Rows.Count > 0)
                {
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString())))//دریافت کارمندی
                    {
                        if (!chk_Karmand_TarafHesab.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک کارمند این طرفحساب نمی باشید، از این طرفحساب در سند به عنوان کارمند استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // After this, only the tbl_Haz_F step remains. Unlike the others, it
                            // reports which invoice holds the reference.
                            return false;
                        }
                    }
                }
                //----------------------------------------------------
                dtSearch = Tarafhesab_class.select(@"
select case when Type_tbl_F=N'tbl_P_Kh'
		    then N'پیش فاکتور خرید'
	   when Type_tbl_F=N'tbl_F_Kh'
			then N'فاکتور خرید'
	   when Type_tbl_F=N'tbl_BB'
			then N'فاکتور برگشت از خرید'
	   when Type_tbl_F=N'tbl_PF'
			then N'پیش فاکتور فروش'
	   when Type_tbl_F=N'tbl_FF'
			then N'فاکتور فروش'
	   when Type_tbl_F=N'tbl_FBB'
			then N'فاکتور برگشت از فروش'
	   when Type_tbl_F=N'tbl_PFF_KHed'
			then N'پیش فاکتور فروش خدمت'
	   when Type_tbl_F=N'tbl_FF_KHed'
			then N'فاکتور فروش خدمت'
	   when Type_tbl_F=N'tbl_FFB_KHed'
			then N'فاکتور برگشت از فروش خدمت'
	   when Type_tbl_F=N'tbl_Z'
			then N'فاکتور ضایعات'
	   end Type_tbl_F,
	   case when tbl_Haz_F.Type_tbl_F=N'tbl_P_Kh'
		    then (select N_P_Kh from tbl_P_Kh where ID_tbl_P_Kh=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_F_Kh'
		    then (select N_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_BB'
		    then (select N_BB from tbl_BB where ID_tbl_BB=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_PF'
		    then (select N_F from tbl_PF where ID_tbl_PF=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_FF'
		    then (select N_F from tbl_FF where ID_tbl_FF=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_FBB'
		    then (select N_FBB from tbl_FBB where ID_tbl_FBB=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_PFF_KHed'
		    then (select N_PFF_KHed from tbl_PFF_KHed where ID_tbl_PFF_KHed=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_FF_KHed'
		    then (select N_FF_KHed from tbl_FF_KHed where ID_tbl_FF_KHed=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_FFB_KHed'
		    then (select N_FFB_KHed from tbl_FFB_KHed where ID_tbl_FFB_KHed=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_Z'
		    then (select N_Z from tbl_Z where ID_tbl_Z=tbl_Haz_F.ID_tbl_F)
	   end N_F,
	   Type_TarafHesab_Haz_E
from tbl_Haz_F  where ID_tbl_TarafHesab_Haz=" + ID_tbl_TarafHesab1);
                // The query above turns each tbl_Haz_F row into a readable invoice kind
                // (Type_tbl_F) and that invoice's number (N_F), fetched from the table named in
                // Type_tbl_F. A Type_tbl_F outside the ten listed values yields NULL in both
                // columns, which prints as empty text in the message below.
                foreach (System.Data.DataRow row in dtSearch.Rows)
                {
                    // Unlike the earlier steps, a role is blocked here only when
                    // Type_TarafHesab_Haz_E on some row names that same role. A party
                    // recorded in invoice extras under one role can still lose a different tick.
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString())))//خریدار
                    {
                        // Type_TarafHesab_Haz_E is compared with these literals exactly and
                        // case-sensitively, so the stored role text must match them character for
                        // character.
                        if (!chkKharidar_TarafHesab.Checked && row["Type_TarafHesab_Haz_E"].ToString() == "tbl_TarafHesab_Moshtary")
                        {
                            // The local named Text hides the form's own Text property inside this
                            // block, so the window title is not touched. Each part ends with
                            // Environment.NewLine so the invoice kind and number sit on their own
                            // lines in the right-aligned box.
                            string Text = " ،مجاز به برداشتن تیک خریدار این طرفحساب نمی باشید " + Environment.NewLine;
                            // row["Type_tbl_F"] holds the readable kind from the first CASE in the
                            // query, not the raw table name.
                            Text = Text + " از این طرفحساب در اضافات فاکتور " + row["Type_tbl_F"].ToString() + Environment.NewLine;
                            // N_F comes from the subquery for that kind. If the referenced invoice
                            // row no longer exists, the subquery yields NULL and this line shows
                            // no number.
                            Text = Text + " به شماره فاکتور " + row["N_F"].ToString() + Environment.NewLine;
                            // The last line closes the sentence. The whole text is a single string
                            // passed as the message.
                            Text = Text + " به عنوان طرف حساب هزینه در نقش خریدار استفاده شده است " + Environment.NewLine;
                            // Example: a row with Type_tbl_F tbl_FF and number 1045 gives a
                            // four-line message: the refusal, the kind text mapped from tbl_FF,
                            // the number 1045, and the closing sentence about the role.
                            FarsiMessageBox.MsgBox.ShowMessage(0, Text, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // The first matching row in returned order decides. Later rows are not
                            // reported, even those for other roles.
                            return false;
                        }
                    }
                    // The three role tests in this step are independent. Each needs its own stored
                    // flag, its own cleared tick, and a matching role text on the row.
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Tamin_Konande_TarafHesab"].ToString())))//دریافت تامین کننده
                    {
                        // Needs the row's role text to be tbl_TarafHesab_TaminKonande. On a row
                        // naming the customer role with both ticks cleared, the customer test
                        // above has already returned.
                        if (!chkTamin_Konande_TarafHesab.Checked && row["Type_TarafHesab_Haz_E"].ToString() == "tbl_TarafHesab_TaminKonande")
                        {
                            // Same four-line layout. Only the role words in the first and last
                            // lines differ.
                            string Text = " ،مجاز به برداشتن تیک تامین کننده این طرفحساب نمی باشید " + Environment.NewLine;
                            Text = Text + " از این طرفحساب در اضافات فاکتور " + row["Type_tbl_F"].ToString() + Environment.NewLine;
                            Text = Text + " به شماره فاکتور " + row["N_F"].ToString() + Environment.NewLine;
                            Text = Text + " به عنوان طرف حساب هزینه در نقش تامین کننده استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, Text, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // Employee counterpart of the two tests above. It follows the same every-row
                    // rule.
                    if ((Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString())))//دریافت کارمندی
                    {
                        // A row's role text can match at most one of the three literals, so each
                        // row can block at most one role. When none matches, the loop moves on to
                        // the next row.
                        if (!chk_Karmand_TarafHesab.Checked && row["Type_TarafHesab_Haz_E"].ToString() == "tbl_TarafHesab_Karmand")
                        {
                            string Text = " ،مجاز به برداشتن تیک کارمند این طرفحساب نمی باشید " + Environment.NewLine;
                            Text = Text + " از این طرفحساب در اضافات فاکتور " + row["Type_tbl_F"].ToString() + Environment.NewLine;
                            Text = Text + " به شماره فاکتور " + row["N_F"].ToString() + Environment.NewLine;
                            Text = Text + " به عنوان طرف حساب هزینه در نقش کارمند استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, Text, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //----------------------------------------------------
                //----------------------------------------------------
                return true;
            }
            catch (Exception ex)
            {
                // The raw exception text is shown and false is returned. A database error or
                // unreadable flag therefore stops the save, and no role is dropped without being
                // checked.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // A false from the catch looks the same to the caller as a role conflict. Only the
                // text of the message tells them apart.
                return false;
            }
        }

        #endregion Check_CheckBox
    }
}
