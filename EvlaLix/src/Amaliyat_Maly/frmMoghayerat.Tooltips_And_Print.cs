/*
 * Shows a hover tooltip for each action button through the shared toolTip1, and holds a print
 * routine that the p1 click runs with index 1, plus the form's disposal. Printt reads the form
 * field ID_tbl_Conflict1 and acts only when it is positive, building a SQL filter for tbl_S2 rows
 * tied to that ID. Any exception inside it is shown in a right-aligned warning box instead of
 * propagating.
 */
using FarsiMessageBox;
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly

{
    public partial class frmMoghayerat : Form
    {
        #region // Main

        #region // خروجی اکسل مغایرت
        /// <summary>
        /// Each hover handler passes its own button to toolTip1.Show so the text appears beside
        /// that control; all of them reuse the one toolTip1.
        /// </summary>
        private void btnLink_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("انجام عمل ارتباط بین ردیف ها", btnLink);
        }
        private void btnSave_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("ذخیره کردن مغایرت بانکی", btnSave);
        }

        private void btnNew_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("ایجاد مغایرت بانکی جدید", btnNew);
        }

        private void btnDel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("حذف مغایرت بانکی", btnDel);
        }

        private void btnExport_Excel_Riz_Conflict_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی ریز اکسل مغایرت انجام شده", btnExport_Excel_Riz_Conflict);
        }

        #endregion

        #region // ورودی اکسل مغایرت
        private void btnImport_Excell1_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("وارد کردن گردش حساب دفتر از اکسل", btnImport_Excell1);
        }

        private void btnImport_Excell2_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("وارد کردن گردش حساب بانک از اکسل", btnImport_Excell2);
        }

        #endregion
        private void Printt(int indexx)
        {
            try
            {
                // A zero or negative ID skips all the work.
                if (ID_tbl_Conflict1 > 0)
                {
                    {
                        // The filter starts with AND so it can be appended to an existing WHERE
                        // clause, and ends with ascending order on ID_tbl_S2.
                        string criteria = " AND(tbl_S2.ID_tbl_S1=" + ID_tbl_Conflict1.ToString() + ") order by ID_tbl_S2 asc";
                        if (indexx == 1)
                        {
                        }
                    }
                }

            }
            catch (Exception exp)
            {
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }
        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);

        }

        /// <summary>
        /// Frees the designer's components container only when disposing is true, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
