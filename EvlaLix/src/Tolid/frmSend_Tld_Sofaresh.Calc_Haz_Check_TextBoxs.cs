/*
 * Validates and totals the cost-entry part of a production send form. Editing the cost box
 * reformats it with thousands separators. Calc_Haz adds up the debit column of the cost grid into
 * that box and keeps a separate total for rows flagged as old. Check_TextBoxs runs an ordered
 * chain of checks before saving: on the screen, against the database, and against closing dates.
 * It stops at the first failure and may close the form when an existing record can no longer be
 * changed.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Tolid;
using FarsiMessageBox;
using EvlaLix.Tolid;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using System.Management;
using System.Media;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace EvlaLix.Tolid
{
    public partial class frmSend_Tld_Sofaresh : Form
    {
        private void txtMblg_Haz_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty box is set to "0" so that later parses of this text, as in Calc_Haz,
                // always get a number.
                if (txtMblg_Haz.Text != string.Empty)
                {
                    // Commas are stripped before parsing, and the value is written back as "#,0",
                    // which groups thousands and rounds away any fraction: "1234.6" becomes
                    // "1,235". Because this assignment changes Text, the handler runs again on its
                    // own output.
                    txtMblg_Haz.Text = double.Parse(txtMblg_Haz.Text.Trim().Replace(",", "")).ToString("#,0");
                    // Replacing Text moves the caret, so it is put back at the end and the user
                    // can keep typing digits.
                    txtMblg_Haz.Select(txtMblg_Haz.TextLength, 0);
                }
                else
                    txtMblg_Haz.Text = "0";
            }
            catch (Exception ex)
            {
                // Non-numeric input, such as a letter, makes the parse throw. The message is shown
                // and the text is left as typed.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Rebuilds both the displayed cost total and Old_Mablagh_Hazine from scratch, so it can be
        /// called after any grid change without double counting.
        /// </summary>
        private void Calc_Haz()
        {
            txtMblg_Haz.Text = "0";
            Old_Mablagh_Hazine = 0;
            for (int i = 0; i < dgHaz.Rows.Count; i++)
            {
                // Each assignment fires txtMblg_Haz_TextChanged, which turns "1500" into "1,500".
                // That is why the current text has its commas stripped before the next add. For
                // rows 1500 and 2500 the text goes "0", "1,500", "4,000".
                txtMblg_Haz.Text = (double.Parse(txtMblg_Haz.Text.Replace(",", "")) + double.Parse(dgHaz["Mblg_Bed", i].Value.ToString())).ToString();
                // Only rows whose Trns_F_Old cell reads as true add to Old_Mablagh_Hazine. The
                // displayed total includes every row.
                if (Convert.ToBoolean(dgHaz["Trns_F_Old", i].Value.ToString()))
                    Old_Mablagh_Hazine += double.Parse(dgHaz["Mblg_Bed", i].Value.ToString());
            }
        }

        /// <summary>
        /// Returns true only when every check passes. Each failure shows a message, usually focuses
        /// the offending field, and returns false at once, so the checks run in this order and
        /// later ones assume earlier ones passed.
        /// </summary>
        private bool Check_TextBoxs()
        {
            try
            {
                // The form needs at least one material row or one cost row. Either grid alone is
                // enough.
                if (dgMavad.Rows.Count <= 0 && dgHaz.Rows.Count<=0)
                {
                    MsgBox.ShowMessage(0, ".هیچ موادی و یا هزینه ای وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // For an existing record (ID above zero), a failed check of dt_Old_Update against
                // the stored record closes the form. It is flagged "Close_Without_Update" and no
                // further validation runs.
                if (ID_tbl_Send_Tld_Sofaresh1 > 0 && !Send_sofaresh_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Send_Tld_Sofaresh1))
                {
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return false;
                }

                // The empty test comes first so the parse is skipped for blank input. A
                // non-numeric number still throws and ends in the catch block.
                if (txtNumber_Send_Tld_Sofaresh.Text.Trim() == "" || long.Parse(txtNumber_Send_Tld_Sofaresh.Text.Trim()) <= 0)
                {
                    MsgBox.ShowMessage(0, ".شماره ارسال به تولید وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNumber_Send_Tld_Sofaresh.Focus();
                    txtNumber_Send_Tld_Sofaresh.SelectAll();
                    return false;
                }
                // Numbers at or above 999999999999999 are rejected.
                if (long.Parse(txtNumber_Send_Tld_Sofaresh.Text.Trim()) >= 999999999999999)
                {
                    MsgBox.ShowMessage(0, ".شماره ارسال به تولید به حداکثر مقدار خودش رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNumber_Send_Tld_Sofaresh.Focus();
                    txtNumber_Send_Tld_Sofaresh.SelectAll();
                    return false;
                }

                // The quantity must parse and be positive. A blank or non-numeric value throws and
                // is handled by the catch.
                if (double.Parse(txtTedad_Send_Tld_Sofaresh.Text.Trim()) <= 0)
                {
                    MsgBox.ShowMessage(0, ".تعداد ارسال به تولید نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtTedad_Send_Tld_Sofaresh.Focus();
                    txtTedad_Send_Tld_Sofaresh.SelectAll();
                    return false;
                }

                if (!tarikh_shamsi.Check_Date(txtDt_Begin.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ شروع نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt_Begin.Focus();
                    txtDt_Begin.SelectAll();
                    return false;
                }
                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDt_Begin.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ در محدوده سال مالی  نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt_Begin.Focus();
                    txtDt_Begin.SelectAll();
                    return false;
                }

                if (!tarikh_shamsi.Check_Date1(txtDt_End.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ پایان نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt_End.Focus();
                    txtDt_End.SelectAll();
                    return false;
                }

                // Looks for the same number within the current fiscal year. Only new records (ID
                // zero or less) are blocked by a match, so an edited record may keep its own
                // number.
                dtSearch = Send_sofaresh_class.select("select Number_Send_Tld_Sofaresh from tbl_Send_Tld_Sofaresh where Number_Send_Tld_Sofaresh=" + txtNumber_Send_Tld_Sofaresh.Text.Trim()+" and ID_tbl_SalMaly="+GlobalVars.Global_ID_tbl_SalMaly);
                if (ID_tbl_Send_Tld_Sofaresh1 <= 0 && dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".شماره ارسال به تولید تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // On a clash a fresh number is generated, so the user can simply try saving
                    // again.
                    Create_Number();
                    txtNumber_Send_Tld_Sofaresh.Focus();
                    txtNumber_Send_Tld_Sofaresh.SelectAll();
                    return false;
                }

                // Product, project and production line are each checked twice. First the check
                // confirms a selection was made, then it confirms the selected ID still exists in
                // its table, in case another user deleted it.
                if (txtID_tbl_Kala_Product.Text.Trim() == "0" || cmbName_Kala_Product.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".محصول انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbKhat_Tld.Focus();
                    cmbKhat_Tld.SelectAll();
                    return false;
                }
                dtSearch = Send_sofaresh_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + long.Parse(txtID_tbl_Kala_Product.Text.Trim()));
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".محصول انتخاب شده توسط کاربر دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                if (txtID_tbl_Tld_Prj.Text.Trim() == "" || txtID_tbl_Tld_Prj.Text.Trim() == "0" || cmbName_Tld_Prj.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".پروژه انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbName_Tld_Prj.Focus();
                    cmbName_Tld_Prj.SelectAll();
                    return false;
                }
                dtSearch = Send_sofaresh_class.select("select ID_tbl_Tld_Prj from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + long.Parse(txtID_tbl_Tld_Prj.Text.Trim()));
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".پروژه انتخاب شده توسط کاربر دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbName_Tld_Prj.Focus();
                    cmbName_Tld_Prj.SelectAll();
                    return false;
                }

                if (cmbKhat_Tld.SelectedValue == null || cmbKhat_Tld.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".خط تولید انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbKhat_Tld.Focus();
                    cmbKhat_Tld.SelectAll();
                    return false;
                }
                dtSearch = Send_sofaresh_class.select("select ID_tbl_Khat_Tld from tbl_Khat_Tld where ID_tbl_Khat_Tld=" + int.Parse(cmbKhat_Tld.SelectedValue.ToString()));
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".خط تولید انتخاب شده توسط کاربر دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Takes the End_Date of the newest row in tbl_ReC_Bah for this fiscal year
                // (highest ID). When no such row exists, the check is skipped.
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_ReC_Bah desc");
                if (dtSearch.Rows.Count > 0)
                {
                    if (!tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_Begin.Text, dtSearch.Rows[0]["End_Date"].ToString()))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ شروع ارسال به تولید سفارشی قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // An existing record that fails this date check closes the form without
                        // updating. A new record only returns false so the date can be corrected.
                        if (ID_tbl_Send_Tld_Sofaresh1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return false;
                        }
                        else
                            return false;
                    }
                }

                // Finds the date of the newest tbl_Anb_G row with a non-zero ID_tbl_S1_Kasr or
                // ID_tbl_S1_Ezafi, across all fiscal years, and applies the same date rule and
                // closing behaviour as the check above.
                dtSearch = s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                if (dtSearch.Rows.Count > 0)
                {
                    if (!tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_Begin.Text, dtSearch.Rows[0]["Dt"].ToString()))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ شروع ارسال به تولید سفارشی قبل از آخرین انبار گردانی می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_Send_Tld_Sofaresh1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return false;
                        }
                        else
                            return false;
                    }
                }

                // Check_After_Load runs last, only after all checks in this method have passed,
                // and its result decides the outcome.
                if (!Check_After_Load())
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, from parsing the text boxes or from a database query, is shown as
                // a message and treated as a failed validation.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
