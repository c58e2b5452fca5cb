/*
 * Handles the production-formula form's closing prompt and Dispose. Closing asks whether to keep
 * changes when the form has grid rows and no loaded formula ID, or when it has a loaded ID and the
 * save state is "Not_Saved". For a loaded formula, a No answer writes the formula back to its
 * state in dtOld_Formol_Tolid. That covers the header, the last-update stamp, each ingredient row
 * and the attachment files, all through the shared DataAccessLayer.objTrans. The transaction is
 * committed at the end, or rolled back in the catch block. The connection con1 is closed in every
 * case by the finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using ClassLayer;
using System.Media;
using DorlaRex;
using System.Data.SqlClient;
using ClassLayer.Tolid;
using ClassLayer.Factor;
using DataLayer;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;

namespace EvlaLix.Tolid
{
    public partial class frmFormol_Tolid : Form
    {
        private void frmFormol_Tolid_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // An ID of zero is taken as a formula with no loaded record. The prompt appears
                // only when the grid holds at least one row; otherwise the form closes without
                // asking.
                if (ID_tbl_Formol_Tld1 == 0)
                {
                    if (dgFormol_Tld.Rows.Count > 0)
                    {
                        DialogResult dialogResult = MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات فرمول تولید جاری ثبت گردد؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                        if (dialogResult == DialogResult.Cancel)
                        {
                            // For a Cancel result, btnSave_Click runs first and Save_Final_Factor
                            // is read afterwards. Both "Is_Saved" and "Not_Saved" keep the form
                            // open. Any other value of Save_Final_Factor lets the close go ahead.
                            btnSave_Click(null, null);
                            if (Save_Final_Factor == "Is_Saved")
                            {
                                e.Cancel = true;
                            }
                            else if (Save_Final_Factor == "Not_Saved")
                            {
                                e.Cancel = true;
                            }
                        }
                        else if (dialogResult == DialogResult.Yes)
                        {
                            // A Yes result only cancels the close, and nothing is saved. A No
                            // result falls through, so the form closes with nothing written.
                            e.Cancel = true;
                        }
                    }
                }
                else if (ID_tbl_Formol_Tld1 != 0)
                {
                    if (Save_Final_Factor == "Not_Saved")
                    {
                        // The No branch sets this flag before it calls Close(). Any further pass
                        // through this handler therefore returns here, without showing the prompt
                        // a second time.
                        if (Close_This_Page_Without_Update == "Close_Without_Update")
                        {
                            return;
                        }

                        DialogResult dialogResult = MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات فرمول تولید جاری ثبت گردد؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                        if (dialogResult == DialogResult.Cancel)
                        {
                            // Same handling as the new-formula branch: the save runs, and the
                            // close is cancelled whether the outcome is "Is_Saved" or "Not_Saved".
                            btnSave_Click(null, null);
                            if (Save_Final_Factor == "Is_Saved")
                            {
                                e.Cancel = true;
                            }
                            else if (Save_Final_Factor == "Not_Saved")
                            {
                                e.Cancel = true;
                            }
                        }
                        else if (dialogResult == DialogResult.Yes)
                        {
                            e.Cancel = true;
                        }
                        else if (dialogResult == DialogResult.No)
                        {
                            // When Chek_AllReady_Updated returns false for dt_Old_Update and this
                            // ID, nothing needs restoring. The form then closes at once, with no
                            // database writes and no commit.
                            if (!Formol_Tolid_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Formol_Tld1))
                            {
                                Close_This_Page_Without_Update = "Close_Without_Update";
                                Close();
                                return;
                            }

                            // The header fields are restored from row 0 of dtOld_Formol_Tolid.
                            // Each value goes through ToString and then a Parse call, so a DBNull
                            // or a malformed value throws here. That throw reaches the catch
                            // block, which rolls back.
                            Formol_Tolid_class._Number_Formol_Tld = int.Parse(dtOld_Formol_Tolid.Rows[0]["Number_Formol_Tld"].ToString());
                            Formol_Tolid_class._Name_Formol_Tld = dtOld_Formol_Tolid.Rows[0]["Name_Formol_Tld"].ToString();
                            Formol_Tolid_class._Dt_Formol_Tld = dtOld_Formol_Tolid.Rows[0]["Dt_Formol_Tld"].ToString();
                            Formol_Tolid_class._Dc_Formol_Tld = dtOld_Formol_Tolid.Rows[0]["Dc_Formol_Tld"].ToString();
                            Formol_Tolid_class._Tedad_Formol_Tld = double.Parse(dtOld_Formol_Tolid.Rows[0]["Tedad_Formol_Tld"].ToString());
                            Formol_Tolid_class._ID_tbl_Kala_Product = long.Parse(dtOld_Formol_Tolid.Rows[0]["ID_tbl_Kala_Product"].ToString());
                            Formol_Tolid_class._ID_tbl_Anbar = int.Parse(dtOld_Formol_Tolid.Rows[0]["ID_tbl_Anbar"].ToString());
                            Formol_Tolid_class._UseReplace_Alarm_Prevent_IS_Less_Mavad = dtOld_Formol_Tolid.Rows[0]["UseReplace_Alarm_Prevent_IS_Less_Mavad"].ToString();
                            Formol_Tolid_class._St_Formol_Tld = Convert.ToBoolean(dtOld_Formol_Tolid.Rows[0]["St_Formol_Tld"].ToString());
                            Formol_Tolid_class._Dt_C_Formol_Tld = dtOld_Formol_Tolid.Rows[0]["Dt_C_Formol_Tld"].ToString();
                            Formol_Tolid_class._Tm_C_Formol_Tld = dtOld_Formol_Tolid.Rows[0]["Tm_C_Formol_Tld"].ToString();
                            // The acting user comes from the first row of the global permission
                            // table, not from the old snapshot.
                            Formol_Tolid_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                            Formol_Tolid_class._ID_tbl_Formol_Tld = int.Parse(dtOld_Formol_Tolid.Rows[0]["ID_tbl_Formol_Tld"].ToString());

                            // A false return is turned into a plain Exception. The catch block
                            // then shows that exception's default message and rolls the
                            // transaction back.
                            if (!Formol_Tolid_class.Update_Taransaction())
                                throw new Exception();

                            // The last-update stamp is a Shamsi date plus a 24-hour time such as
                            // 14:05:09. It is keyed on the form's current ID rather than the ID in
                            // the snapshot.
                            Formol_Tolid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            Formol_Tolid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            Formol_Tolid_class._ID_tbl_Formol_Tld = ID_tbl_Formol_Tld1;

                            if (!Formol_Tolid_class.Update_LastUp_Taransaction())
                                throw new Exception();

                            // Each snapshot row carries one ingredient line. The line's ID is
                            // looked up in tbl_F_Aglm_Formol_Tld to decide what to do. If the line
                            // still exists, it is updated back to its old values. If it is gone,
                            // it is inserted again under the formula ID from row 0.
                            for (int i = 0; i < dtOld_Formol_Tolid.Rows.Count; i++)
                            {
                                // The ID is parsed to long before it is appended to the SQL text,
                                // so only a number ends up in the query.
                                dtSearch = Formol_Tolid_class.select_Taransaction("select Tedad from tbl_F_Aglm_Formol_Tld where ID_tbl_F_Aglm_Formol_Tld="+long.Parse(dtOld_Formol_Tolid.Rows[i]["ID_tbl_F_Aglm_Formol_Tld"].ToString()));
                                if (dtSearch.Rows.Count>0)
                                {
                                    Aglam_Tolid_class._ID_tbl_Kala_Mavad = long.Parse(dtOld_Formol_Tolid.Rows[i]["ID_tbl_Kala_Mavad"].ToString());
                                    Aglam_Tolid_class._ID_tblVahede_Kala = int.Parse(dtOld_Formol_Tolid.Rows[i]["ID_tblVahede_Kala"].ToString());
                                    Aglam_Tolid_class._ID_tbl_Kala_Replace = long.Parse(dtOld_Formol_Tolid.Rows[i]["ID_tbl_Kala_Replace"].ToString());
                                    Aglam_Tolid_class._ID_tbl_Anbar_Mavad = int.Parse(dtOld_Formol_Tolid.Rows[i]["ID_tbl_Anbar_Mavad"].ToString());
                                    Aglam_Tolid_class._V_Asl = double.Parse(dtOld_Formol_Tolid.Rows[i]["V_Asl"].ToString());
                                    Aglam_Tolid_class._V_Fare = double.Parse(dtOld_Formol_Tolid.Rows[i]["V_Fare"].ToString());
                                    Aglam_Tolid_class._Tedad = double.Parse(dtOld_Formol_Tolid.Rows[i]["Tedad"].ToString());
                                    Aglam_Tolid_class._Drsd_Afzayesh = int.Parse(dtOld_Formol_Tolid.Rows[i]["Drsd_Afzayesh"].ToString());
                                    Aglam_Tolid_class._Drsd_Kahesh = int.Parse(dtOld_Formol_Tolid.Rows[i]["Drsd_Kahesh"].ToString());
                                    Aglam_Tolid_class._ID_tbl_F_Aglm_Formol_Tld = long.Parse(dtOld_Formol_Tolid.Rows[i]["ID_tbl_F_Aglm_Formol_Tld"].ToString());

                                    if (!Aglam_Tolid_class.Update_Taransaction())
                                        throw new Exception();

                                }
                                else if (!(dtSearch.Rows.Count>0))
                                {
                                    Aglam_Tolid_class._ID_tbl_Kala_Mavad = long.Parse(dtOld_Formol_Tolid.Rows[i]["ID_tbl_Kala_Mavad"].ToString());
                                    Aglam_Tolid_class._ID_tblVahede_Kala = int.Parse(dtOld_Formol_Tolid.Rows[i]["ID_tblVahede_Kala"].ToString());
                                    Aglam_Tolid_class._ID_tbl_Kala_Replace = long.Parse(dtOld_Formol_Tolid.Rows[i]["ID_tbl_Kala_Replace"].ToString());
                                    Aglam_Tolid_class._ID_tbl_Anbar_Mavad = int.Parse(dtOld_Formol_Tolid.Rows[i]["ID_tbl_Anbar_Mavad"].ToString());
                                    Aglam_Tolid_class._V_Asl = double.Parse(dtOld_Formol_Tolid.Rows[i]["V_Asl"].ToString());
                                    Aglam_Tolid_class._V_Fare = double.Parse(dtOld_Formol_Tolid.Rows[i]["V_Fare"].ToString());
                                    Aglam_Tolid_class._Tedad = double.Parse(dtOld_Formol_Tolid.Rows[i]["Tedad"].ToString());
                                    Aglam_Tolid_class._Drsd_Afzayesh = int.Parse(dtOld_Formol_Tolid.Rows[i]["Drsd_Afzayesh"].ToString());
                                    Aglam_Tolid_class._Drsd_Kahesh = int.Parse(dtOld_Formol_Tolid.Rows[i]["Drsd_Kahesh"].ToString());
                                    // The inserted row takes the formula ID from row 0, not from
                                    // row i. Every re-inserted line therefore attaches to the same
                                    // formula.
                                    Aglam_Tolid_class._ID_tbl_Formol_Tld = int.Parse(dtOld_Formol_Tolid.Rows[0]["ID_tbl_Formol_Tld"].ToString());

                                    if (!Aglam_Tolid_class.Insert_Taransaction())
                                        throw new Exception();
                                }
                           

                            }

                            // width_X3 stays zero when there is no attachment table, and in that
                            // case no file rows are touched.
                            int width_X3 = 0;

                            if (GlobalVars.dtPeyvast_Factors != null)
                            {
                                files_F_class._ID_tbl_F = ID_tbl_Formol_Tld1;
                                files_F_class._Type_tbl_F = "tbl_Formol_Tld";

                                // Every file stored under this ID with type "tbl_Formol_Tld" is
                                // deleted first. The rows of GlobalVars.dtPeyvast_Factors are then
                                // inserted, so three rows there leave exactly three files.
                                if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                                    throw new Exception();

                                //INSERT files  
                                width_X3 = GlobalVars.dtPeyvast_Factors.Rows.Count;
                                for (int l = 0; l < width_X3; l++)
                                {
                                    files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[l]["Desc_Files_F"].ToString();
                                    files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[l]["Extention_Files_F"].ToString();
                                    // The cast expects Byte_Files_F to hold a byte[]. A DBNull in
                                    // that column throws an InvalidCastException, which leads to a
                                    // rollback.
                                    files_F_class._Byte_Files_F = ((byte[])GlobalVars.dtPeyvast_Factors.Rows[l]["Byte_Files_F"]);
                                    files_F_class._ID_tbl_F = ID_tbl_Formol_Tld1;
                                    files_F_class._Type_tbl_F = "tbl_Formol_Tld";
                                    if (!files_F_class.insert_Taransaction())
                                        throw new Exception();
                                }
                            }

                            // All the writes above become permanent only here. Setting objTrans to
                            // null afterwards means the catch block finds no transaction and does
                            // not roll back.
                            DataAccessLayer.objTrans.Commit();
                            DataAccessLayer.objTrans.Dispose();
                            DataAccessLayer.objTrans = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The rollback runs only while a transaction is still set. After a failure, the
                // close carries on, because e.Cancel is not set here.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The connection is closed on every path, including the early returns, the
                // branches with no writes and the error path.
                DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Frees the designer-created components container when disposing is true, then passes
        /// control to Form.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
