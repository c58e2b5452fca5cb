using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Search_Select
{
    partial class frmSearch_For_Gest
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void DG_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DG.Rows.Count <= 0 || e.RowIndex < 0)
                return;

            string tableName = null;
            if (Type_Page_To_Show == "tbl_F_Kh" || Type_Page_To_Show == "tbl_BB" || Type_Page_To_Show == "tbl_FF"
                || Type_Page_To_Show == "tbl_PF" || Type_Page_To_Show == "tbl_FBB" || Type_Page_To_Show == "tbl_Z")
                tableName = Type_Page_To_Show;
            else if (Type_Page_To_Show == "tbl_Am_D_Nz_Ma" && Type_Page_To_Called == "Called_Factor_For_Bargasht")
                tableName = Type_Page_To_Show;

            int rowIndex = DG.CurrentRow.Index;
            string id = DG["ID_tbl_F_Kh", rowIndex].Value.ToString();

            if (tableName != null)
            {
                long idValue;
                bool exists = false;
                if (long.TryParse(id, out idValue))
                {
                    dtSearch = factors_class.select("select ID_" + tableName + " from " + tableName + " where ID_" + tableName + "=" + idValue.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    exists = dtSearch.Rows.Count > 0;
                }
                if (!exists)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (rowIndex + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
            }

            GlobalVars.Global_ID_tbl = id;
            GlobalVars.Global_Number_Factor = long.Parse(DG["N_F_Kh", rowIndex].Value.ToString());
            Close();
        }

        private void DG_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == DG["J_F_Kh", e.RowIndex].ColumnIndex || e.ColumnIndex == DG["BAG_F_Kh", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception f)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, f.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnSave_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("انتخاب فاکتور (F2)", btnSave);
        }

        private void btnNew_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("ایجاد فاکتور جدید (F5)", btnNew);
        }

        private void btnEdit_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("ویرایش فاکتور (F4)", btnEdit);
        }

        private void btnBlank_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("انتخاب خالی (Ctrl+B)", btnBlank);
        }

        private void btnBack_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بازگشت از صفحه جاری (Esc)", btnBack);
        }

        private void frmSearch_For_Gest_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.Return)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.F5 && btnNew.Visible)
                btnNew_Click(null, null);
            else if (e.KeyCode == Keys.F4 && btnEdit.Visible)
                btnEdit_Click(null, null);
            else if (e.Control && e.KeyCode == Keys.B && btnBlank.Visible)
                btnBlank_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void frmSearch_For_Gest_FormClosed(object sender, FormClosedEventArgs e)
        {
            dt.Dispose();
        }

        private void txtNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtMablagh.Focus();
            if (e.KeyCode == Keys.Down)
            {
                if (DG.Rows.Count > 0)
                    DG.Focus();
            }
        }

        private void txtMablagh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtBagimande.Focus();
        }

        private void txtBagimande_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtTarafHesab.Focus();
        }

        private void txtTarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtDate.Focus();
        }

        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (DG.Rows.Count > 0)
                    DG.Focus();
            }
        }

        private void DG_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                btnSave_Click(null, null);
        }

        private void rdoFactor_ErsalShode_BeTolid_CheckedChanged(object sender, EventArgs e)
        {
            Load_DT();
            DG.DataSource = dt;
        }

        private void rdoFactor_ErsalNaShode_BeTolid_CheckedChanged(object sender, EventArgs e)
        {
            Load_DT();
            DG.DataSource = dt;
        }
    }
}
