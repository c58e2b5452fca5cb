/*
 * Handles the sub-unit grid (dgVahed) and the DGJayeze grid of the product form. A sub-unit row
 * can be deleted only after the database shows it is not referenced by a production formula or by
 * any stock or invoice document. After any cell edit, every sub-unit row gets its unit ID again
 * and a readable conversion description. The form also formats conversion factors for display,
 * builds the ordered warehouse-name list for the current product, and appends blank DGJayeze rows.
 * All queries write into the shared form-level dtSearch table, so each lookup overwrites the
 * result of the one before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ClassLayer.Factor;
using ClassLayer;
using System.Data.SqlClient;
using ClassLayer.Anbar_Gardany;

namespace EvlaLix.Etelaate_Paye
{
    public partial class fmKala : Form
    {
        #region Method


        /// <summary>
        /// Deletes the selected sub-unit row from the database and from the grid. When an existing
        /// product is being edited, the deletion is refused if the unit is still in use, and a
        /// message names the document and fiscal year that use it. New products skip those checks,
        /// because no stored document can reference them yet.
        /// </summary>
        private void btnDel_Vahed_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid has no CurrentRow, so the whole handler does nothing rather than
                // dereference a null row.
                if (dgVahed.Rows.Count > 0)
                {
                    string error = "";
                    // The dialog is built with custom button captions, and only a DialogResult.No
                    // return leads to deletion. Any other result leaves the database and the grid
                    // unchanged.
                    DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (result == DialogResult.No)
                    {
                        // Usage checks run only in edit mode, with old product data loaded and a
                        // selected product ID. Otherwise control drops straight to the delete at
                        // the end, with no lookups.
                        if (Action_Kala == "Edit" && dtOld_Kala.Rows.Count > 0 && DGKala["ID_tbl_Kala", DGKala.CurrentRow.Index].Value != null)
                        {
                            // This prefix names the unit and the product. Each usage check below
                            // appends where the unit is used, then shows the combined text and
                            // returns before anything is deleted.
                            error = " مجاز به حذف واحد فرعی " + dgVahed["Vahede_Name1", dgVahed.CurrentRow.Index].Value.ToString() + " برای کالای " + TName_Kala.Text + " نمی باشید " + Environment.NewLine;
                            // First check: does a production formula list this unit for this
                            // product as a material? Only the first matching formula number is
                            // reported, even if several match.
                            dtSearch = anbar_class.select(@"select Number_Formol_Tld from tbl_F_Aglm_Formol_Tld 
                                                    inner join tbl_Formol_Tld on tbl_F_Aglm_Formol_Tld.ID_tbl_Formol_Tld=tbl_Formol_Tld.ID_tbl_Formol_Tld
                                                    where ID_tblVahede_Kala=" + dgVahed["ID_tblVahede_Kala1", dgVahed.CurrentRow.Index].Value.ToString() + " and ID_tbl_Kala_Mavad=" + DGKala["ID_tbl_Kala", DGKala.CurrentRow.Index].Value);
                            // A match ends the handler here, so Zarayeb_class.Delete is never
                            // reached and the grid row stays.
                            if (dtSearch.Rows.Count > 0)
                            {
                                error += " در فرمول تولید به شماره " + dtSearch.Rows[0]["Number_Formol_Tld"].ToString() + Environment.NewLine;
                                error += ".استفاده شده است";
                                FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Second check: does a document line reference this unit for this
                            // product? The line carries the header table name in Type_tbl_F and
                            // the header ID in ID_tbl_F. Only the first returned line is
                            // inspected.
                            dtSearch = anbar_class.select(@"select ID_tbl_F,Type_tbl_F from tbl_F_Aglm 
                                                   where ID_tblVahede_Kala=" + dgVahed["ID_tblVahede_Kala1", dgVahed.CurrentRow.Index].Value.ToString() + " and ID_tbl_Kala=" + DGKala["ID_tbl_Kala", DGKala.CurrentRow.Index].Value);
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The type string chooses which header table to query for the
                                // document number and fiscal-year title. A type that matches no
                                // case falls out of the switch and the deletion goes ahead.
                                switch (dtSearch.Rows[0]["Type_tbl_F"].ToString())
                                {
                                    case "tbl_P_Kh":
                                        // The header ID is read from the current dtSearch before
                                        // the query result replaces it. If the header row no
                                        // longer exists, the case breaks and the deletion goes
                                        // ahead.
                                        dtSearch = anbar_class.select(@"select N_P_Kh,Title_SalMaly from tbl_P_Kh 
                                                                inner join tbl_SalMaly on tbl_P_Kh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_P_Kh=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در پیش فاکتور خرید به شماره " + dtSearch.Rows[0]["N_P_Kh"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                    // Same pattern as the case before it, for the tbl_F_Kh header
                                    // table and its N_F_Kh number.
                                    case "tbl_F_Kh":
                                        dtSearch = anbar_class.select(@"select N_F_Kh,Title_SalMaly from tbl_F_Kh 
                                                                inner join tbl_SalMaly on tbl_F_Kh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_F_Kh=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در فاکتور خرید به شماره " + dtSearch.Rows[0]["N_F_Kh"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                    // Same pattern for tbl_BB, reporting N_BB and the fiscal year.
                                    case "tbl_BB":
                                        dtSearch = anbar_class.select(@"select N_BB,Title_SalMaly from tbl_BB 
                                                                inner join tbl_SalMaly on tbl_BB.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_BB=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در فاکتور برگشت از خرید به شماره " + dtSearch.Rows[0]["N_BB"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                    // Same pattern for tbl_PF, reporting N_PF and the fiscal year.
                                    case "tbl_PF":
                                        dtSearch = anbar_class.select(@"select N_PF,Title_SalMaly from tbl_PF 
                                                                inner join tbl_SalMaly on tbl_PF.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_PF=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در پیش فاکتور فروش به شماره " + dtSearch.Rows[0]["N_PF"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                    // For tbl_FF the number column is N_F, not N_FF, so the column
                                    // name cannot be built from the table name.
                                    case "tbl_FF":
                                        dtSearch = anbar_class.select(@"select N_F,Title_SalMaly from tbl_FF 
                                                                inner join tbl_SalMaly on tbl_FF.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_FF=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در فاکتور فروش به شماره " + dtSearch.Rows[0]["N_F"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                    // Same pattern for tbl_FBB, reporting N_FBB and the fiscal
                                    // year.
                                    case "tbl_FBB":
                                        dtSearch = anbar_class.select(@"select N_FBB,Title_SalMaly from tbl_FBB 
                                                                inner join tbl_SalMaly on tbl_FBB.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_FBB=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در فاکتور برگشت از فروش به شماره " + dtSearch.Rows[0]["N_FBB"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                    // Same pattern for tbl_Z, reporting N_Z and the fiscal year.
                                    case "tbl_Z":
                                        dtSearch = anbar_class.select(@"select N_Z,Title_SalMaly from tbl_Z 
                                                                inner join tbl_SalMaly on tbl_Z.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_Z=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در فاکتور ضایعات به شماره " + dtSearch.Rows[0]["N_Z"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                    // This table and tbl_BAm_D_Nz_Ma both expose their document
                                    // number as N_AM.
                                    case "tbl_Am_D_Nz_Ma":
                                        dtSearch = anbar_class.select(@"select N_AM,Title_SalMaly from tbl_Am_D_Nz_Ma 
                                                                inner join tbl_SalMaly on tbl_Am_D_Nz_Ma.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_Am_D_Nz_Ma=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در فاکتور امانی دیگران نزد ما به شماره " + dtSearch.Rows[0]["N_AM"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                    // Same pattern as the case before it: N_AM from
                                    // tbl_BAm_D_Nz_Ma together with the fiscal-year title.
                                    case "tbl_BAm_D_Nz_Ma":
                                        dtSearch = anbar_class.select(@"select N_AM,Title_SalMaly from tbl_BAm_D_Nz_Ma 
                                                                inner join tbl_SalMaly on tbl_BAm_D_Nz_Ma.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_BAm_D_Nz_Ma=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در فاکتور برگشت امانی دیگران نزد ما به شماره " + dtSearch.Rows[0]["N_AM"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                    // Same pattern for tbl_Rsd, reporting N_Rsd and the fiscal
                                    // year.
                                    case "tbl_Rsd":
                                        dtSearch = anbar_class.select(@"select N_Rsd,Title_SalMaly from tbl_Rsd 
                                                                inner join tbl_SalMaly on tbl_Rsd.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_Rsd=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در رسید انبار به شماره " + dtSearch.Rows[0]["N_Rsd"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                    // Same pattern for tbl_HV, reporting N_HV and the fiscal year.
                                    case "tbl_HV":
                                        dtSearch = anbar_class.select(@"select N_HV,Title_SalMaly from tbl_HV 
                                                                inner join tbl_SalMaly on tbl_HV.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_HV=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در حواله خروج انبار به شماره " + dtSearch.Rows[0]["N_HV"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                    // Same pattern for tbl_EAnb, reporting N_EAnb and the fiscal
                                    // year.
                                    case "tbl_EAnb":
                                        dtSearch = anbar_class.select(@"select N_EAnb,Title_SalMaly from tbl_EAnb 
                                                                inner join tbl_SalMaly on tbl_EAnb.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_EAnb=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در انتقال بین انبار به شماره " + dtSearch.Rows[0]["N_EAnb"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                    // Production-transfer headers use the Number_ prefix for their
                                    // number column rather than N_.
                                    case "tbl_Send_Tld":
                                        dtSearch = anbar_class.select(@"select Number_Send_Tld,Title_SalMaly from tbl_Send_Tld 
                                                                inner join tbl_SalMaly on tbl_Send_Tld.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_Send_Tld=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در ارسال به تولید به شماره " + dtSearch.Rows[0]["Number_Send_Tld"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                    // Same pattern for tbl_Send_Tld_Sofaresh, reporting
                                    // Number_Send_Tld_Sofaresh and the fiscal year.
                                    case "tbl_Send_Tld_Sofaresh":
                                        dtSearch = anbar_class.select(@"select Number_Send_Tld_Sofaresh,Title_SalMaly from tbl_Send_Tld_Sofaresh 
                                                                inner join tbl_SalMaly on tbl_Send_Tld_Sofaresh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_Send_Tld_Sofaresh=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در ارسال به تولید سفارشی به شماره " + dtSearch.Rows[0]["Number_Send_Tld_Sofaresh"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                    // Same pattern for tbl_Daryaft_Tld, reporting
                                    // Number_Daryaft_Tld and the fiscal year.
                                    case "tbl_Daryaft_Tld":
                                        dtSearch = anbar_class.select(@"select Number_Daryaft_Tld,Title_SalMaly from tbl_Daryaft_Tld 
                                                                inner join tbl_SalMaly on tbl_Daryaft_Tld.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_Daryaft_Tld=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در دریافت از تولید به شماره " + dtSearch.Rows[0]["Number_Daryaft_Tld"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                    // Same pattern for tbl_Daryaft_Tld_Sofaresh, reporting
                                    // Number_Daryaft_Tld_Sofaresh and the fiscal year.
                                    case "tbl_Daryaft_Tld_Sofaresh":
                                        dtSearch = anbar_class.select(@"select Number_Daryaft_Tld_Sofaresh,Title_SalMaly from tbl_Daryaft_Tld_Sofaresh 
                                                                inner join tbl_SalMaly on tbl_Daryaft_Tld_Sofaresh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_Daryaft_Tld_Sofaresh=" + dtSearch.Rows[0]["ID_tbl_F"].ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            error += " در دریافت از تولید سفارشی به شماره " + dtSearch.Rows[0]["Number_Daryaft_Tld_Sofaresh"].ToString() + Environment.NewLine;
                                            error += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                            error += ".استفاده شده است";
                                            FarsiMessageBox.MsgBox.ShowMessage(0, error, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        break;
                                }
                            }
                        }
                        // Control reaches this point only when no check found a usage. The row's
                        // ID_tbl_Zarayeb is set on the shared Zarayeb_class before Delete, which
                        // acts on that stored ID. A blank or non-numeric cell makes long.Parse
                        // throw, so nothing is deleted.
                        Zarayeb_class._ID_tbl_Zarayeb = long.Parse(dgVahed["ID_tbl_Zarayeb", dgVahed.CurrentRow.Index].Value.ToString());
                        Zarayeb_class.Delete();
                        // The grid row is removed only after Delete returns. If Delete throws, the
                        // catch shows the error and the row stays visible, still matching the
                        // database.
                        DataGridViewRow row = dgVahed.Rows[dgVahed.CurrentRow.Index];
                        dgVahed.Rows.Remove(row);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing column or a failed query, is shown to the user
                // and leaves the current state as it was.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// After any cell edit, every sub-unit row is walked, not just the edited one. This
        /// refreshes the hidden unit ID, checks that the factor is numeric, and rebuilds the row's
        /// description text.
        /// </summary>
        private void dgVahed_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // value exists only so the parse has a target. Its result is never used, so the
                // parse serves purely as a numeric check on Zarib.
                double value = 0;
                for (int i = 0; i < dgVahed.Rows.Count; i++)
                {
                    // Rows with no unit name, or with the placeholder "0", keep their current
                    // ID_tblVahede_Kala1. Their description is still rebuilt, and a null name then
                    // throws during that rebuild.
                    if (dgVahed["Vahede_Name1", i].Value != null && dgVahed["Vahede_Name1", i].Value.ToString() != "0")
                    {
                        // Looks up the unit ID by exact name. Single quotes are doubled so a name
                        // such as O'Neil stays inside the N'...' literal. If no unit matches,
                        // Rows[0] throws and the catch runs.
                        dtSearch = anbar_class.select("select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + dgVahed["Vahede_Name1", i].Value.ToString().Replace("'", "''") + "'");
                        dgVahed["ID_tblVahede_Kala1", i].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();
                    }
                    // Thousands separators are removed before parsing, so "1,000" becomes 1000. An
                    // empty or non-numeric Zarib throws, and the rest of the rows are skipped.
                    value = double.Parse(dgVahed["Zarib", i].Value.ToString().Replace(",", "").Trim());
                    // The description uses the factor text exactly as stored, commas included, not
                    // the parsed value. It embeds the main unit from cmbVahed_Kala and this row's
                    // sub-unit name.
                    dgVahed["Dc_Zarib", i].Value = " هر" + cmbVahed_Kala.Text + " معادل " + dgVahed["Zarib", i].Value.ToString() + " " + dgVahed["Vahede_Name1", i].Value.ToString() + " میباشد";
                }
            }
            catch (Exception ex)
            {
                // The reset hits the edited row (e.RowIndex), which may not be the row whose parse
                // or lookup failed. Rows after the failing one keep their old ID and description.
                dgVahed["Zarib", e.RowIndex].Value = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Shows the Zarib column with at most four decimals and no trailing zeros. Only the
        /// displayed text changes, not the stored value: 2.50000 shows as "2.5", 0.333333 as
        /// "0.3333", and 3 as "3".
        /// </summary>
        private void dgVahed_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Compares column indexes through a cell lookup, so every other column passes
                // through untouched.
                if (e.ColumnIndex == dgVahed["Zarib", e.RowIndex].ColumnIndex)
                {
                    // Null or blank values are left for display as they are. Text that is not
                    // numeric makes double.Parse throw.
                    if (e.Value != null && e.Value.ToString().Trim() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("0.####");
                }
            }
            catch (Exception ex)
            {
                // An unparsable factor is overwritten with "0" in the underlying cell, so it
                // displays as 0 from then on, and the user is told why.
                dgVahed["Zarib", e.RowIndex].Value = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Builds the warehouse-name list for the product in
        /// ClassLayer.GlobalVars.Global_ID_tbl_Kala, which must be set before this call.
        /// Lists_cmbAnbar_Array receives a snapshot of the list at the end.
        /// </summary>
        private void Load_cmbAnbar_DGJayeze()
        {
            try
            {
                // The list is cleared first, so it never keeps names from a previous product. On
                // failure it may be left empty or partly filled while Lists_cmbAnbar_Array keeps
                // its previous contents.
                Lists_cmbAnbar_DGJayeze.Clear();
                // The product row stores its warehouses as one dash-separated ID string in
                // ID_tbl_AnbarHa, plus a separate ID_tbl_A_P. If the product row is missing,
                // Rows[0] throws and the catch runs.
                dtSearch = kala_class.select("select ID_tbl_AnbarHa,ID_tbl_A_P from tbl_Kala where ID_tbl_Kala=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala);
                int ID_tbl_A_P = int.Parse(dtSearch.Rows[0]["ID_tbl_A_P"].ToString());
                // An empty ID string splits into one empty element, which makes int.Parse throw.
                // So a product with no warehouses ends in the catch, not with an empty list.
                string[] anbars = dtSearch.Rows[0]["ID_tbl_AnbarHa"].ToString().Split('-');
                // First pass: the warehouse whose ID equals ID_tbl_A_P goes first. The break adds
                // it only once even if that ID repeats. If ID_tbl_A_P is absent from the list,
                // nothing is added here.
                for (int i = 0; i < anbars.Length; i++)
                {
                    if (int.Parse(anbars[i]) == ID_tbl_A_P)
                    {
                        dtSearch = kala_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + int.Parse(anbars[i]));
                        Lists_cmbAnbar_DGJayeze.Add(dtSearch.Rows[0]["Name_Anbar"].ToString().Trim());
                        break;
                    }
                }
                // Second pass adds every other warehouse in stored order. For example, "3-7-5"
                // with ID_tbl_A_P 7 gives the names of 7, 3 and 5. Repeated IDs other than
                // ID_tbl_A_P appear once per occurrence.
                for (int i = 0; i < anbars.Length; i++)
                {
                    if (int.Parse(anbars[i]) != ID_tbl_A_P)
                    {
                        // One query per warehouse. A missing warehouse row throws at Rows[0], and
                        // the array snapshot below is never taken.
                        dtSearch = kala_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + int.Parse(anbars[i]));
                        Lists_cmbAnbar_DGJayeze.Add(dtSearch.Rows[0]["Name_Anbar"].ToString().Trim());
                    }
                }
                // The array is a copy taken at this point, so later changes to
                // Lists_cmbAnbar_DGJayeze do not reach it until this method runs again.
                Lists_cmbAnbar_Array = Lists_cmbAnbar_DGJayeze.ToArray();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Appends one blank row to DGJayeze for the user to fill in.
        /// </summary>
        private void btnAdd_Jayeze_Row_Click(object sender, EventArgs e)
        {
            try
            {
                // The nine values fill the grid's cells in column order, so their count and
                // positions follow the DGJayeze column layout. The fifth cell starts as null,
                // while all the others start as empty strings.
                DGJayeze.Rows.Add("", "", "", "", null, "", "", "", "");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
