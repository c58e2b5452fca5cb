#region Using
using System;
using System.Collections.Generic;
#endregion

namespace EvlaLix.Etelaate_Paye {
    public partial class fmKala : System.Windows.Forms.Form {

        #region Check_Selected_Anbar_When_Edit_Kala()
        /// <summary>
        /// Returns true only when every warehouse that was linked to the item before the edit is
        /// still ticked, or is not referenced by any of the documents checked below for this item.
        /// It stops at the first blocking reference, shows one message for it and returns false.
        /// Any exception also shows its message and returns false, so the edit is refused rather
        /// than let through unchecked.
        /// </summary>
        private bool Check_Selected_Anbar_When_Edit_Kala() {
            try {
                string str_ID_Selected_Anbar = "";
                // Builds a dash-joined list of the ticked warehouse ids from the grid, for example
                // "3-7-12". Rows whose checkbox has never been set hold null and are skipped, so
                // they count as unticked.
                foreach (System.Windows.Forms.DataGridViewRow r in DGAnbar_Mortabet.Rows) {
                    if (r.Cells["clmSelect_Anbar"].Value != null) {
                        // The cell value is cast to bool, so the checkbox column must hold boolean
                        // values once it has been set.
                        if ((bool)r.Cells["clmSelect_Anbar"].Value == true)
                            str_ID_Selected_Anbar = str_ID_Selected_Anbar + r.Cells["ID_tbl_Anbar1"].Value.ToString() + "-";
                    }
                }
                // Drops the trailing dash added after the last id, turning "3-7-12-" into
                // "3-7-12", so the split below yields no empty trailing entry.
                if (str_ID_Selected_Anbar != "")
                    str_ID_Selected_Anbar = str_ID_Selected_Anbar.Remove(str_ID_Selected_Anbar.Length - 1, 1);
                // The warehouses saved with the item before the edit are stored in the same
                // dash-joined form, so both sides are compared as text tokens. dtOld_Kala must
                // already hold the item's saved row at index 0, or the indexer throws and the
                // catch refuses the edit.
                string[] str_ID_Anbar_Old_Kala = dtOld_Kala.Rows[0]["ID_tbl_AnbarHa"].ToString().Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                string[] str_ID_Anbar_New_Kala = str_ID_Selected_Anbar.Split('-');


                // b marks whether the current old warehouse id was found among the ticked ids. It
                // is reset for each old id.
                bool b = false;

                // Only warehouses that were linked before and are now unticked are checked. Newly
                // ticked warehouses need no check, because no document can reference them yet for
                // this item.
                for (int i = 0; i < str_ID_Anbar_Old_Kala.Length; i++) {
                    b = false;
                    for (int j = 0; j < str_ID_Anbar_New_Kala.Length; j++) {
                        // This is an ordinal string comparison, so ids must be written the same
                        // way on both sides: "07" would not match "7".
                        if (str_ID_Anbar_Old_Kala[i] == str_ID_Anbar_New_Kala[j]) {
                            b = true;
                            break;
                        }
                    }

                    if (!b) {
                        // Parsed only for removed warehouses. A non-numeric token throws here, and
                        // the catch turns that into a refusal.
                        long id_Anbar = long.Parse(str_ID_Anbar_Old_Kala[i]);
                        long id_Kala = long.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                        //----------------------------فاکتور خرید و فروش ---------------------------------
                        dtSearch = anbar_class.select("select Type_tbl_F from tbl_F_Aglm where ID_tbl_Anbar=" + id_Anbar.ToString() + " and ID_tbl_Kala=" + id_Kala.ToString() + "");
                        // tbl_F_Aglm holds item lines for many document kinds, told apart by
                        // Type_tbl_F. Each kind listed below blocks the untick, and the message
                        // names that kind. The first matching row decides which message is shown.
                        // Type values not listed here do not block.
                        for (int j = 0; j < dtSearch.Rows.Count; j++) {
                            
                            // Purchase pre-invoice.
                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_P_Kh") {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در پیش فاکتور خرید برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Purchase invoice.
                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_F_Kh") {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در فاکتور خرید برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Purchase return invoice.
                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_BB") {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در فاکتور برگشت از خرید برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Sales pre-invoice.
                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_PF") {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در پیش فاکتور فروش برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Sales invoice.
                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_FF") {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در فاکتور فروش برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Sales return invoice.
                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_FBB") {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در فاکتور برگشت از فروش برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }

                            //--------------------فاکتور ضایعات---------------------------------------
                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_Z") {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در فاکتور ضایعات برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }

                            //--------------------فاکتور امانی--------------------------------
                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_Am_D_Nz_Ma") {
                                // Consignment goods held from others, and below, their return.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در فاکتور امانی دیگران نزد ما برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_BAm_D_Nz_Ma") {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در فاکتور برگشت امانی دیگران نزد ما برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }

                            //--------------------حواله و رسید---------------------------

                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_HV") {
                                // Warehouse dispatch note, then warehouse receipt.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در حواله خروج انیار برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_Rsd") {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در رسید انیار برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                            
                            //--------------------تولید---------------------------

                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_Send_Tld") {
                                // Production dispatch and receipt, their custom-order variants,
                                // and single-stage production all block the untick.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در ارسال به تولید برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_Daryaft_Tld") {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در دریافت از تولید برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_Send_Tld_Sofaresh") {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در ارسال به تولید سفارشی برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_Daryaft_Tld_Sofaresh") {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در دریافت از تولید سفارشی برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (dtSearch.Rows[j]["Type_tbl_F"].ToString().StartsWith("tbl_TK_Tld")) {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در تولید تک مرحله برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                           

                        }

                        //----------------------------انتقال بین انبار ---------------------------------

                        dtSearch = anbar_class.select("select ID_tbl_Anbar_Mgsd from tbl_EAnb \r\n" +
                                                        "inner join tbl_F_Aglm on tbl_EAnb.ID_tbl_EAnb=tbl_F_Aglm.ID_tbl_F\r\n" +
                                                        "where ID_tbl_Kala=" + id_Kala.ToString() + " and ID_tbl_Anbar_Mgsd=" + id_Anbar.ToString() + "" +
                                                        "and tbl_F_Aglm.Type_tbl_F=N'tbl_EAnb_Down'" +
                                                        "");
                        // The string pieces above are joined with no space before "and". The query
                        // relies on the closing quote-free id being followed directly by the
                        // keyword, which SQL Server accepts after a numeric literal.
                        if (dtSearch.Rows.Count > 0) {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در عملیات انتقال بین انبار(برای انبار مقصد) برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }
                       
                        //--------------------فاکتورهای ارسالی---------------------------
                        dtSearch = anbar_class.select("select ID_tbl_Anbar from tbl_Ers_Aglm where ID_tbl_Anbar="+ id_Anbar.ToString() +" and ID_tbl_Kala="+ id_Kala.ToString());
                        if (dtSearch.Rows.Count > 0) {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در عملیات ارسال فاکتور ها برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }

                        //--------------------فاکتور های انبار گردانی---------------------------
                        dtSearch = anbar_class.select("select ID_tbl_Anbar from tbl_Anb_G  \r\n" +
                                                    "inner join tbl_F_Aglm_Anb_G on tbl_Anb_G.ID_tbl_Anb_G=tbl_F_Aglm_Anb_G.ID_tbl_Anb_G\r\n" +
                                                    "where ID_tbl_Anbar=" + id_Anbar.ToString() + " and ID_tbl_Kala=" + id_Kala.ToString());
                        if (dtSearch.Rows.Count > 0) {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار در انبار گردانی برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }
                        //------------------------فرمول تولید-------------------------
                        dtSearch = anbar_class.select("select ID_tbl_Formol_Tld from tbl_Formol_Tld where ID_tbl_Anbar=" + id_Anbar.ToString() + " and ID_tbl_Kala_Product=" + id_Kala.ToString());
                        if (dtSearch.Rows.Count > 0) {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار جهت انبار محصول در فرمول تولید برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }

                        // The warehouse is used as the materials warehouse of a formula line where
                        // this item is the material.
                        dtSearch = anbar_class.select("select ID_tbl_Formol_Tld from tbl_F_Aglm_Formol_Tld where ID_tbl_Anbar_Mavad=" + id_Anbar.ToString() + " and ID_tbl_Kala_Mavad=" + id_Kala.ToString());
                        if (dtSearch.Rows.Count > 0) {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار جهت انبار مواد در فرمول تولید برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }

                        // The same check, but with this item as the substitute material on a
                        // formula line.
                        dtSearch = anbar_class.select("select ID_tbl_Formol_Tld from tbl_F_Aglm_Formol_Tld where ID_tbl_Anbar_Mavad=" + id_Anbar.ToString() + " and ID_tbl_Kala_Replace=" + id_Kala.ToString());
                        if (dtSearch.Rows.Count > 0) {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار جهت انبار مواد برای کالای جایگزین در فرمول تولید برای کالای جاری استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }

                        //------------------------دریافت از تولید سفارشی------------------------
                        dtSearch = anbar_class.select("select Number_Daryaft_Tld_Sofaresh from tbl_Daryaft_Tld_Sofaresh \r\n" +
                                                       "inner join tbl_Send_Tld_Sofaresh on tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh\r\n" +
                                                       "where ID_tbl_Anbar=" + id_Anbar.ToString() + " and ID_tbl_Kala_Product=" + id_Kala.ToString());

                        if (dtSearch.Rows.Count > 0) {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به برداشتن تیک انبار در ردیف شماره " + (i + 1).ToString() + " نمی باشید، از این انبار دریافت از تولید سفارشی استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }

                    }
                }
                // Reached when nothing was removed, or when every removed warehouse has no
                // reference of any checked kind.
                return true;
            }
            catch (Exception ex) {
                // The message shows ex.Message directly, which covers parse, index, cast and
                // database errors alike.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تاييد", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion

    }
}
