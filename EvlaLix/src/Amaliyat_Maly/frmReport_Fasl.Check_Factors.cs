/*
 * Checks the invoice rows chosen on four grids against the database, and lets the user pick an
 * Access .mdb file. Check_Factors walks dgDKharid, dgVKharid, dgDForosh and dgVForosh in that
 * order. For each row it checks, it reads a type cell holding a table name and runs a select on
 * that table for the row's ID, limited to GlobalVars.Global_ID_tbl_SalMaly. Each query result goes
 * into the shared dtSearch field, and only its row count is used. btnSelect_Access_Click puts the
 * chosen file path in lblAccess_File's text.
 */
using System;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using FarsiMessageBox;
using DorlaRex;


namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmReport_Fasl : Form
    {

        #region Check

        /// <summary>
        /// Returns true only when at least one row in the first three grids is ticked and every
        /// checked row's record is found in its table. Otherwise it shows one message and returns
        /// false. Any exception thrown while reading cells or querying is caught below and also
        /// ends in false.
        /// </summary>
        private bool Check_Factors()
        {
            try
            {
                // Set by any ticked row in the first three grids but tested only after every grid
                // passes. So a missing record is reported before an empty selection.
                bool Select_Any_Item = false;

                #region Factor Kharid Dakheli ro check kon

                // Rows are checked in grid order and the first failure returns at once, so each
                // call shows at most one message.
                for (i = 0; i < dgDKharid.Rows.Count; i++)
                {
                    // A row counts as ticked only if its cell is non-null, non-blank and
                    // Convert.ToBoolean reads it as true. "True" passes and "False" skips the row.
                    // Text that is not a boolean throws and ends in the catch block.
                    if (dgDKharid["Select_dgDKharid", i].Value != null && dgDKharid["Select_dgDKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDKharid["Select_dgDKharid", i].Value.ToString()))
                    {
                        Select_Any_Item = true;
                        // Only the values "tbl_F_Kh" and "tbl_BB" lead to a query here. A ticked
                        // row with any other type value still sets Select_Any_Item but is not
                        // looked up.
                        if (dgDKharid["Type_Kharid_dgDKharid", i].Value.ToString() == "tbl_F_Kh")
                        {
                            // The ID cell is passed through long.Parse and back to text, so only a
                            // number reaches the query. The fiscal-year filter means a record
                            // stored under another year's ID counts as not found.
                            dtSearch = Factor_class.select("select ID_tbl_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + long.Parse(dgDKharid["ID_Factor_dgDKharid", i].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // The message gives the 1-based row number, so grid index 0 is
                                // shown as row 1.
                                MsgBox.ShowMessage(0,"فاکتور خرید داخلی وارد شده در دریف شماره " + (i + 1).ToString() + " در لیست فاکتورهای خرید داخلی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                        }
                        else if (dgDKharid["Type_Kharid_dgDKharid", i].Value.ToString() == "tbl_BB")
                        {
                            // Same lookup as above, on tbl_BB keyed by ID_tbl_BB, using the same
                            // ID column of this grid.
                            dtSearch = Factor_class.select("select ID_tbl_BB from tbl_BB where ID_tbl_BB=" + long.Parse(dgDKharid["ID_Factor_dgDKharid", i].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0,"فاکتور برگشت از خرید داخلی وارد شده در دریف شماره " + (i + 1).ToString() + " در لیست فاکتورهای خرید داخلی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }

                #endregion
                #region Factor Kharid Varedati ro check kon

                // Same selection test and the same two table names as the first grid, using
                // dgVKharid's own column names.
                for (i = 0; i < dgVKharid.Rows.Count; i++)
                {
                    if (dgVKharid["Select_dgVKharid", i].Value != null && dgVKharid["Select_dgVKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgVKharid["Select_dgVKharid", i].Value.ToString()))
                    {
                        Select_Any_Item = true;

                        if (dgVKharid["Type_Kharid_dgVKharid", i].Value.ToString() == "tbl_F_Kh")
                        {
                            // A row whose type is "tbl_F_Kh" is looked up in tbl_F_Kh, the same
                            // table used for the first grid.
                            dtSearch = Factor_class.select("select ID_tbl_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + long.Parse(dgVKharid["ID_Factor_dgVKharid", i].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0,"فاکتور خرید داخلی وارداتی شده در دریف شماره " + (i + 1).ToString() + " در لیست فاکتورهای خرید وارداتی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                        }
                        else if (dgVKharid["Type_Kharid_dgVKharid", i].Value.ToString() == "tbl_BB")
                        {
                            dtSearch = Factor_class.select("select ID_tbl_BB from tbl_BB where ID_tbl_BB=" + long.Parse(dgVKharid["ID_Factor_dgVKharid", i].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0,"فاکتور برگشت از خرید وارداتی وارد شده در دریف شماره " + (i + 1).ToString() + " در لیست فاکتورهای خرید وارداتی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }

                #endregion
                #region Factor Forosh Dakheli ro check kon

                // This grid accepts five table names. All of them take their ID from the
                // ID_tbl_FF_dgDForosh column, whichever table is queried.
                for (i = 0; i < dgDForosh.Rows.Count; i++)
                {
                    if (dgDForosh["Select_dgDForosh", i].Value != null && dgDForosh["Select_dgDForosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDForosh["Select_dgDForosh", i].Value.ToString()))
                    {
                        Select_Any_Item = true;

                        if (dgDForosh["Type_Forosh_dgDForosh", i].Value.ToString() == "tbl_FF")
                        {
                            dtSearch = Factor_class.select("select ID_tbl_FF from tbl_FF where ID_tbl_FF=" + long.Parse(dgDForosh["ID_tbl_FF_dgDForosh", i].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0,"فاکتور فروش داخلی وارد شده در دریف شماره " + (i + 1).ToString() + " در لیست فاکتورهای فروش داخلی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                        }
                        else if (dgDForosh["Type_Forosh_dgDForosh", i].Value.ToString() == "tbl_FBB")
                        {
                            // For "tbl_FBB" the same ID column is matched against ID_tbl_FBB.
                            dtSearch = Factor_class.select("select ID_tbl_FBB from tbl_FBB where ID_tbl_FBB=" + long.Parse(dgDForosh["ID_tbl_FF_dgDForosh", i].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0,"فاکتور برگشت از فروش داخلی وارد شده در دریف شماره " + (i + 1).ToString() + " در لیست فاکتورهای فروش داخلی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                        }
                        else if (dgDForosh["Type_Forosh_dgDForosh", i].Value.ToString() == "tbl_FF_KHed")
                        {
                            // Example: a ticked row with type "tbl_FF_KHed" and ID "42" runs a
                            // select on tbl_FF_KHed where ID_tbl_FF_KHed=42 and the fiscal-year ID
                            // matches. An empty result shows the message and returns false.
                            dtSearch = Factor_class.select("select ID_tbl_FF_KHed from tbl_FF_KHed where ID_tbl_FF_KHed=" + long.Parse(dgDForosh["ID_tbl_FF_dgDForosh", i].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0,"فاکتور فروش خدمت وارد شده در دریف شماره " + (i + 1).ToString() + " در لیست فاکتورهای فروش خدمت در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                        }
                        else if (dgDForosh["Type_Forosh_dgDForosh", i].Value.ToString() == "tbl_FFB_KHed")
                        {
                            dtSearch = Factor_class.select("select ID_tbl_FFB_KHed from tbl_FFB_KHed where ID_tbl_FFB_KHed=" + long.Parse(dgDForosh["ID_tbl_FF_dgDForosh", i].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0,"فاکتور برگشت از فروش خدمت وارد شده در دریف شماره " + (i + 1).ToString() + " در لیست فاکتورهای فروش خدمت در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                        else if (dgDForosh["Type_Forosh_dgDForosh", i].Value.ToString() == "tbl_Z")
                        {
                            // For "tbl_Z" the lookup goes to tbl_Z, and a missing record stops the
                            // check with its own message.
                            dtSearch = Factor_class.select("select ID_tbl_Z from tbl_Z where ID_tbl_Z=" + long.Parse(dgDForosh["ID_tbl_FF_dgDForosh", i].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0,"فاکتور ضایعات وارد شده در دریف شماره " + (i + 1).ToString() + " در لیست فاکتورهای ضایعات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }

                #endregion
                #region Factor VaredatiForosh ro check kon

                // This grid has no selection test. Every row's type cell is read and matching rows
                // are queried. Rows here never set Select_Any_Item.
                for (i = 0; i < dgVForosh.Rows.Count; i++)
                {
                    // Only "tbl_FF" and "tbl_FBB" are looked up for this grid, and other type
                    // values pass without a query.
                    if (dgVForosh["Type_Forosh_dgVForosh", i].Value.ToString() == "tbl_FF")
                    {
                        dtSearch = Factor_class.select("select ID_tbl_FF from tbl_FF where ID_tbl_FF=" + long.Parse(dgVForosh["ID_tbl_FF_dgVForosh", i].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            MsgBox.ShowMessage(0,"فاکتور فروش صادراتی وارد شده در دریف شماره " + (i + 1).ToString() + " در لیست فاکتورهای فروش در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                    }
                    else if (dgVForosh["Type_Forosh_dgVForosh", i].Value.ToString() == "tbl_FBB")
                    {
                        dtSearch = Factor_class.select("select ID_tbl_FBB from tbl_FBB where ID_tbl_FBB=" + long.Parse(dgVForosh["ID_tbl_FF_dgVForosh", i].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            MsgBox.ShowMessage(0,"فاکتور برگشت از فروش صادراتی وارد شده در دریف شماره " + (i + 1).ToString() + " در لیست فاکتورهای فروش در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                    }
                }

                #endregion

                // Reached only after all four grids passed. If nothing is ticked in the first
                // three grids, the check fails here even when dgVForosh has rows.
                if (Select_Any_Item == false)
                {
                    MsgBox.ShowMessage(0, ".موردی جهت ارسال به فایل مالیات انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception text is shown as it is, and the method returns false.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #endregion


        #region btnSelect_Access_Click
        /// <summary>
        /// Lets the user choose an .mdb file. Only the path is kept, and the file is not opened or
        /// read here.
        /// </summary>
        private void btnSelect_Access_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                // Both filter entries match *.mdb, so only Access .mdb files are listed whichever
                // entry is chosen.
                fileDialog.Filter = "Support Formats|*.mdb;|Access Files|*.mdb";
                // Cancelling the dialog leaves the label's current path unchanged.
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The label text holds the full path returned by the dialog.
                    lblAccess_File.Text = fileDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

    }
}
