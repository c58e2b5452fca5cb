/*
 * Handles the button that deletes the surplus stock document linked to the current stock count. It
 * runs a chain of guards: user confirmation, a concurrent-edit check, an existence check in the
 * current fiscal year, the next-shortage and stock checks, the finalized state and the last
 * cost-correction date. It then deletes the document's rows, attachments and header, plus the
 * stock count's "Ezafi_Anbar" entries, clears the link and writes a log under the shared
 * DataAccessLayer.objTrans. It commits at the end and rolls back in the catch block when any step
 * fails.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using FarsiMessageBox;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmAnbar_Gardany : Form
    {
        /// ////////////////////////////////////////////////////////////////////////////
        private void btnDelSanad_Ezafi_Click(object sender, EventArgs e)
        {
            try
            {
                long ID_S1_Ezafi_From_Table_Anbar_Gardany = 0;
                // Reads the linked document ID from the first row of dtOldAnbar_Gardany. If the
                // table has no rows or the value is not numeric, this throws and the catch block
                // shows the error.
                ID_S1_Ezafi_From_Table_Anbar_Gardany = long.Parse(dtOldAnbar_Gardany.Rows[0]["ID_tbl_S1_Ezafi"].ToString());// از این متغیر برای یادداشت ریز کالاها استفاده می شود

                // Zero in either ID means there is no saved stock count or no surplus document, so
                // nothing is deleted.
                if (ID_tbl_Anb_G == 0 || ID_S1_Ezafi_From_Table_Anbar_Gardany == 0) return;

                DialogResult dr = MsgBox.ShowMessage(0, "?سند اضافی انبار حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف",
                   MessageBoxButtons.YesNo,
                   MessageBoxIcon.Question,
                   MessageBoxDefaultButton.Button2,
                   MessageBoxOptions.RightAlign);
                // The handler stops when the dialog returns DialogResult.Yes and continues on any
                // other result.
                if (dr == DialogResult.Yes) return;

                // When Chek_AllReady_Updated returns false for a saved record, the form closes
                // with the no-update flag set and nothing is deleted.
                if (ID_tbl_Anb_G > 0 && !anbar_gardany_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Anb_G))
                {
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return;
                }

                // چک می کند آیا سند اضافی انبار توسط فرم دیگری حذف شده است یا خیر؟
                DataTable dt = new DataTable();
                // The join returns nothing if the header or all its rows are gone. It also returns
                // nothing if either one belongs to another fiscal year, so each of these cases
                // counts as deleted by another form.
                dt = anbar_gardany_class.select(@"select ID_tbl_S2,Vazyat_S1 from tbl_S1
                                                    inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1 
                                                    where  tbl_S1.ID_tbl_S1=" + ID_S1_Ezafi_From_Table_Anbar_Gardany.ToString() + @" AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @" AND tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @" order by ID_tbl_S2 asc");

                if (dt.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".سند اضافی انبار گردانی توسط فرم دیگری حذف شده است", "!خطا", "تایید", "بله", "انصراف",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Exclamation,
                       MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return;
                }
                //---------------------------------------
                //  چک می کند آیا سند اضافی درگیر سند کسری بعدی می باشد
                if (!this.Check_Sanad_Ezafi_Kasry_Next_AnbarGardany_When_Deleting()) return;
                //---------------------------------------
                //    چک می کند آیا موجودی انبار جنسی که اضافی شده است کافی است که مبلغ اضافی انبار بعد از تاریخ اضافی انبار را ابطال کند یا خیر
                if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                {
                    if (!this.Check_Mojodi_Anbar_When_Deleting_Sanad_Ezafi()) return;
                }
                else
                {
                    if (!this.Check_Mojodi_Anbar_When_Deleting_Sanad_Ezafi()) return;
                }

                //---------------------------------------

                //چک می کند این سند قطعی شده یا خیر
                if (dt.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                {
                    MsgBox.ShowMessage(0, ".سند اضافی انبار گردانی قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف",
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Exclamation,
                      MessageBoxDefaultButton.Button1,
                      MessageBoxOptions.RightAlign);
                    return;
                }

                //----------------چک می کند آیا سند بعد از آخرین اصلاح بهای تمام شده ثبت شده باشد----
                dtSearch = s1_class.select("select top(1) End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                // If the fiscal year has no cost-correction record, the date check is skipped.
                // Otherwise only the record with the highest ID_tbl_ReC_Bah is compared.
                if (dtSearch.Rows.Count > 0)
                {
                    // Deletion is blocked whenever the helper returns false for the form date
                    // checked against that record's End_Date.
                    if (!Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt.Text, dtSearch.Rows[0]["End_Date"].ToString()))
                    {
                        MsgBox.ShowMessage(0, "!امکان حذف سند اضافی انبار گردانی وجود ندارد، قبل از آخرین اصلاح بهای تمام شده به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                        return;
                    }
                }

                //------*************************

                s2_class._ID_tbl_S1 = ID_S1_Ezafi_From_Table_Anbar_Gardany;
                // Each delete or update that returns false throws an empty Exception. Control then
                // jumps to the catch block, which rolls back objTrans if it is set.
                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();

                files_S1_class._ID_tbl = ID_S1_Ezafi_From_Table_Anbar_Gardany;
                files_S1_class._Typ_Tbl = "tbl_S1";
                // Attachments are matched by the document ID together with the table tag "tbl_S1".
                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                s1_class._ID_tbl_S1 = ID_S1_Ezafi_From_Table_Anbar_Gardany;
                if (!s1_class.Delete_Taransaction()) throw new Exception();
                //---------------

                Aglam_Factor_class._ID_tbl_F = ID_tbl_Anb_G;
                // These entries are keyed by the stock-count ID, not the document ID, under the
                // type "Ezafi_Anbar".
                Aglam_Factor_class._Type_tbl_F = "Ezafi_Anbar";
                if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception();

                //----------------
                //آپدیت می کنیم در جدول انبار اضافی
                anbar_gardany_class._ID_tbl_S1_Ezafi = 0;
                // Setting the stored surplus ID to 0 removes the stock count's link to the deleted
                // document.
                anbar_gardany_class._ID_tbl_Anb_G = ID_tbl_Anb_G;
                if (!anbar_gardany_class.Update_Hesab_Ezafi_Taransaction()) throw new Exception();
                //------------------
                //ثبت لاگ
                log_class._Log_Description = "";
                log_class._Log_Description += "*حذف سند اضافی انبار*" + Environment.NewLine;
                log_class._Log_Description += "انبار: " + cmbAnbar.Text + Environment.NewLine;
                log_class._Log_Description += "عطف سند اضافی: " + ID_S1_Ezafi_From_Table_Anbar_Gardany.ToString() + Environment.NewLine;
                log_class._Log_Description += "مسئول انبارگردانی : " + cmbTaraf_Hesab.Text + Environment.NewLine;
                log_class._Log_Description += "تاریخ-ساعت : " + txtDt_C.Text;
                log_class._Form_Name = "فرم انبارگردانی";
                // A failed log insert throws before the commit, so the whole deletion is undone
                // with it.
                if (!log_class.insert1()) throw new Exception();
                //--------------
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                // Nulling objTrans after the commit makes the catch block skip the rollback. For
                // example, an error in the reload below still shows a message, but the committed
                // deletion stays.
                DataAccessLayer.objTrans = null;
                LState.Text = "حذف سند اضافی انبار.";

                dtSearch = s1_class.select("select ID_tbl_S1_Ezafi,ID_tbl_S1_Kasr from tbl_Anb_G where ID_tbl_Anb_G=" + ID_tbl_Anb_G.ToString());
                // The editing controls unlock only when both the surplus and shortage IDs read
                // back as 0 or less. For example, Ezafi 0 and Kasr 15 keeps the form locked.
                if (long.Parse(dtSearch.Rows[0]["ID_tbl_S1_Ezafi"].ToString()) <= 0 && long.Parse(dtSearch.Rows[0]["ID_tbl_S1_Kasr"].ToString()) <= 0)
                {
                    dg.ReadOnly = false;
                    txtDt.Enabled = true;
                    txtDc.Enabled = true;
                    cmbAnbar.Enabled = true;
                    cmbTaraf_Hesab.Enabled = true;
                    cmbCheck_Sh_Kala.Enabled = true;
                    btnSave.Enabled = true;
                    btnTag.Enabled = true;
                }
                // The form reloads from the database so it shows the cleared link.
                Load_Dt_Anbar_Gardany();

            }
            catch (Exception ex) {
                LState.Text = "خطا در حذف سند اضافی انبار.";
                // For the empty exceptions thrown above, ex.Message is the default Exception text.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The connection is closed on every path, including the early returns and the
                // paths that call Close().
                DataAccessLayer.con1.Close();
            }
        }
        /// ////////////////////////////////////////////////////////////////////////////
    }
}
