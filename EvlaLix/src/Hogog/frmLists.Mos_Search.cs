/*
 * Filters, lists and opens the records shown in the dgMos grid. Search_Mos reads the search
 * controls the form shares between its tabs: cmbSearch, the four operator radio buttons, chkUser
 * and chkDate. From them it builds a condition string in Where_Querey_In_Mos and a readable copy
 * in Report_Query_Persian_Conditions, both form fields that other code can read later. It then
 * runs Proc_tbl_Ms for the current fiscal year and binds the result, the totals and the button
 * states. Double-click and the edit button re-read the selected ID from tbl_Ms before opening
 * frmMosaede, and then call btnRefresh_Mos_Click. The grid's cell formatting numbers the rows and
 * formats the Mbg column.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using Microsoft.Win32;
using ClassLayer;

namespace EvlaLix.Hogog
{
    public partial class frmLists : Form
    {
        /// <summary>
        /// Builds the condition string in three steps: the column from cmbSearch, then the operator
        /// and value from whichever radio button is checked, then optional user and date
        /// conditions. It finishes with either the default prefix or the "@" prefix before calling
        /// the procedure.
        /// </summary>
        private void Search_Mos()
        {
            //var فيلترهاي جستجو/اين دو متغير هر كدام به ترتيب مقدار خود را از تكست باکس های شرط جستجو دريافت می کنند/ به منظور نمايش در ليستها/گزارشها
            //Report_Query_Persian_Conditions:جستجو به صورت فارسي 
            //Where_Querey_In_Mos:جستجو به صورت انگليسي كه به رويه ارسال می گردد و نتايج مورد نظر توسط رويه فراخوانی می شود
            try
            {
                //var/ فيلترهاي جستجو
                Where_Querey_In_Mos = "";
                // Both strings start empty, so each search begins fresh instead of adding to the
                // previous one.
                Report_Query_Persian_Conditions = "";

                // Each case opens a condition such as "AND(Mh " (index 1). One of the operator
                // blocks below must close it with a value and ")".
                switch (cmbSearch.SelectedIndex)
                {
                    case 0: //N_Ms 
                        Where_Querey_In_Mos = Where_Querey_In_Mos + "AND(N_Ms ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1: //Mh
                        Where_Querey_In_Mos = Where_Querey_In_Mos + "AND(Mh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 2: //Mbg
                        Where_Querey_In_Mos = Where_Querey_In_Mos + "AND(Mbg ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 3: //N_PA1
                        Where_Querey_In_Mos = Where_Querey_In_Mos + "AND(N_PA1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                }
                // Example: index 0 with "12" in txtShamel gives "AND(N_Ms  LIKE N'%12%')", which
                // matches the text anywhere in the column.
                if (rdoShamel.Checked && txtShamel.Text.Trim() != "")
                {
                    Where_Querey_In_Mos = Where_Querey_In_Mos + " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtShamel.Text.Trim();
                }
                else if (rdoShamel.Checked && txtShamel.Text.Trim() == "")
                {
                    // An empty box for the chosen operator throws away the whole condition, column
                    // prefix included. The search then rests only on the user and date checkboxes,
                    // or falls back to the unfiltered list.
                    Where_Querey_In_Mos = "";
                    Report_Query_Persian_Conditions = "";
                }
                //rdoMosavi='Select برابر 
                if (rdoMosavi.Checked && txtMosavi.Text.Trim() != "")
                {
                    // Example: index 1 with "3" gives "AND(Mh =N'3')". Doubling single quotes
                    // keeps a typed apostrophe inside the N'…' literal.
                    Where_Querey_In_Mos = Where_Querey_In_Mos + "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtMosavi.Text.Trim();
                }
                else if (rdoMosavi.Checked && txtMosavi.Text.Trim() == "")
                {
                    Where_Querey_In_Mos = "";
                    Report_Query_Persian_Conditions = "";
                }
                //rdoNaMosavi='Select نا برابر 
                if (rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() != "")
                {
                    // Same shape as the equality case, with != in its place. Example: "AND(Mh
                    // !=N'3')".
                    Where_Querey_In_Mos = Where_Querey_In_Mos + "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() == "")
                {
                    Where_Querey_In_Mos = "";
                    Report_Query_Persian_Conditions = "";
                }
                //rdoBozorgtar_Kochektar='Select محدوده بزرگتر کوچکتر مساوی
                if (rdoBozorgtar_Kochektar.Checked && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {

                    // txtBozorgtar is the lower bound and txtKochektar the upper bound of an
                    // inclusive BETWEEN. Example: 10 and 20 give "AND(Mh  BETWEEN N'10' AND
                    // N'20')". Both boxes must be filled, or the branch below clears everything.
                    Where_Querey_In_Mos = Where_Querey_In_Mos + " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    // The readable text uses the untrimmed box contents, unlike the condition.
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else if (rdoBozorgtar_Kochektar.Checked && (txtBozorgtar.Text.Trim() == "" || txtKochektar.Text.Trim() == ""))
                {
                    Where_Querey_In_Mos = "";
                    Report_Query_Persian_Conditions = "";
                }
                //پر کردن فیلترهای شرط جستجو چک باکسها
                if (chkUser.Checked)
                {
                    // When nothing was built before, the user condition starts both strings with
                    // no " - " separator. Otherwise it is appended after a separator.
                    if (Where_Querey_In_Mos == "")
                    {
                        // int.Parse throws if no user is selected or the value is not numeric. The
                        // catch below then clears the filter and shows the message.
                        Where_Querey_In_Mos = "AND(ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_Mos != "")
                    {
                        Where_Querey_In_Mos = Where_Querey_In_Mos + "AND(ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }

                if (chkDate.Checked)
                {
                    if (Where_Querey_In_Mos == "")
                    {
                        // Compares Dt against the two date boxes as N'' strings, inclusive on both
                        // ends.
                        Where_Querey_In_Mos = "AND(Dt BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = "تاریخ مساعده از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else if (Where_Querey_In_Mos != "")
                    {
                        Where_Querey_In_Mos = Where_Querey_In_Mos + "AND(Dt BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  تاریخ مساعده از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                }
                //مرحله دوم فیلترهای شرط جستجو-اعمال جستجو
                if (Where_Querey_In_Mos == "")
                {
                    // With no conditions, "top(3000)@" puts a row limit before the "@" and nothing
                    // after it. Both totals are shown as 0 because they count only filtered
                    // results.
                    Where_Querey_In_Mos = "top(3000)@";

                    //کل نتايج صفر می گردد چون در حالت فيلتري جستجو نيست
                    lblTotal_Search_Mos.Text = "0";
                    //جمع مبالغ صفر می گردد چون در حالت فيلتري جستجو نيست
                    lblTotal_Mablagh_Search_Mos.Text = "0";
                    dtMos = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ms",//رويه
                        "List1", //نوع عملیات
                        0, //شماره رکوردجدول-شماره کاربر
                        GlobalVars.Global_ID_tbl_SalMaly,//شماره سال مالی
                      Where_Querey_In_Mos,"frmLists");//اجرای جستجو-نوع ليست
                }
                else
                {
                    // With conditions, nothing precedes the "@". Example: "@AND(Mh
                    // =N'3')AND(ID_tbl_Users=5)".
                    Where_Querey_In_Mos = "@" + Where_Querey_In_Mos;
                    // After this call the count label gets Rows.Count and the amount label gets
                    // the sum of Mbg, with DBNull counted as 0. Example: rows with 1500, null and
                    // 250 give 1750.
                    dtMos = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ms",//رويه
                        "List1", //نوع عملیات
                        0,//شماره رکوردجدول-شماره کاربر
                         GlobalVars.Global_ID_tbl_SalMaly,//شماره سال مالی
                        Where_Querey_In_Mos,"frmLists");//اجرای جستجو-نوع ليست

                    //کل نتايج جايي كه در حالت فيلتري جستجو قرار داريم
                    lblTotal_Search_Mos.Text = dtMos.Rows.Count.ToString();
                    //جمع مبالغ ليست در حالت فيلتري جستجو قرار داريم
                    if (dtMos.Rows.Count > 0)
                        lblTotal_Mablagh_Search_Mos.Text = dtMos.Rows.Cast<System.Data.DataRow>().Sum(r => r["Mbg"] == DBNull.Value ? 0m : Convert.ToDecimal(r["Mbg"])).ToString();//جمع مبالغ نمايان شده در ليست
                }
                // The grid is bound in both modes, so an empty result clears it.
                dgMos.DataSource = dtMos;
                // Edit, delete, export and print stay enabled only when rows exist. The else
                // branch also zeroes the totals when a filtered search returns nothing.
                if (dtMos.Rows.Count > 0)
                {
                    btnEdit_Mos.Enabled = true;
                    btnDel_Mos.Enabled = true;
                    btnExport_Excel_Mos.Enabled = true;
                    btnPrint_List_Mos.Enabled = true;
                    btnExport_Excel_Riz_Mos.Enabled = true;
                }
                else
                {
                    lblTotal_Search_Mos.Text = "0";
                    lblTotal_Mablagh_Search_Mos.Text = "0";
                    btnEdit_Mos.Enabled = false;
                    btnDel_Mos.Enabled = false;
                    btnExport_Excel_Mos.Enabled = false;
                    btnPrint_List_Mos.Enabled = false;
                    btnExport_Excel_Riz_Mos.Enabled = false;
                }
            }
            catch (Exception v)
            {
                // On any failure both filter strings are cleared, so later reads of them see no
                // conditions.
                Where_Querey_In_Mos = "";
                Report_Query_Persian_Conditions = "";
                CheckButton_Enabled_Tab_Mos();
                // Rebinds to whatever dtMos holds after CheckButton_Enabled_Tab_Mos has run, and
                // zeroes both totals.
                dgMos.DataSource = dtMos;
                lblTotal_Search_Mos.Text = "0";
                lblTotal_Mablagh_Search_Mos.Text = "0";
                MsgBox.ShowMessage(0, v.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return;
            }
        }
        /// <summary>
        /// Opens the record under the current row in frmMosaede, after confirming it still exists.
        /// </summary>
        private void dgMos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, so header clicks and an empty grid do nothing.
            if (dgMos.Rows.Count <= 0 || e.RowIndex < 0)
                return;
            try
            {
                if (dgMos.Rows.Count > 0)
                {
                    // Re-reads the row's ID within the current fiscal year. If another form has
                    // deleted the record, the message reports it instead of opening it.
                    dtSearch = s1_class.select("select ID_tbl_Ms,Mh from tbl_Ms where ID_tbl_Ms=" + long.Parse(dgMos["ID_tbl_Ms", dgMos.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (!(dtSearch.Rows.Count > 0))

                    {
                        MsgBox.ShowMessage(0, ".مساعده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    else
                    {
                        // Show is non-modal and returns at once, so the refresh below runs while
                        // frmMosaede is still open.
                        frmMosaede tblMs_frm = new frmMosaede(long.Parse(dgMos["ID_tbl_Ms", dgMos.CurrentRow.Index].Value.ToString()));
                        tblMs_frm.Owner = Open_Forms.main_frm;
                        tblMs_frm.Show();
                        //به روز رسانی دیده نمودن با جدید فرم تغییر فرم
                        btnRefresh_Mos_Click(null, null);
                    }
                }
            }

            catch (Exception b)
            {
                MsgBox.ShowMessage(0, b.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return;
            }
        }
        /// <summary>
        /// Numbers the rows and formats the amount column for display only. The bound values are
        /// not changed.
        /// </summary>
        private void dgMos_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The first cell holds a 1-based row number. Row index 0 shows 1, and it is rewritten
            // each time a cell of that row is formatted.
            dgMos.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            if (//مبلغ مساعده
          e.ColumnIndex == dgMos["Mbg_dgMos", e.RowIndex].ColumnIndex)
            {
                // Empty and null amounts are left as they are. Example: 1234567.4 displays as
                // "1,234,567".
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }
        private void btnNew_Mos_Click(object sender, EventArgs e)
        {
            // Passes 0 where the edit paths pass an existing ID, then refreshes the list at once,
            // because Show does not wait for the form.
            frmMosaede newMosaede_frm = new frmMosaede(0);
            newMosaede_frm.Owner = Open_Forms.main_frm;
            newMosaede_frm.Show();
            //به روز رسانی دیده نمودن با جدید فرم تغییر فرم
            btnRefresh_Mos_Click(null, null);
        }
        /// <summary>
        /// Follows the same steps as the double-click handler, but always works on CurrentRow and
        /// has no row-index check.
        /// </summary>
        private void btnEdit_Mos_Click(object sender, EventArgs e)
        {
            //اگر هیچ نوع دیده نمودنی وجود نداشت نتواند ویرایش نماید
            if (!(dgMos.Rows.Count > 0))
                return;
            try
            {
                if (dgMos.Rows.Count > 0)
                {
                    //اگر فرم دیگری این مساعده را با شماره مشخص حذف نموده باشد
                    dtSearch = s1_class.select("select ID_tbl_Ms,Mh from tbl_Ms where ID_tbl_Ms=" + long.Parse(dgMos["ID_tbl_Ms", dgMos.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (!(dtSearch.Rows.Count > 0))

                    {
                        MsgBox.ShowMessage(0, ".مساعده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    else
                    {
                        //فرم مساعده
                        frmMosaede tblMs_frm = new frmMosaede(long.Parse(dgMos["ID_tbl_Ms", dgMos.CurrentRow.Index].Value.ToString()));
                        tblMs_frm.Owner = Open_Forms.main_frm;
                        tblMs_frm.Show();
                        //به روز رسانی دیده نمودن با جدید فرم تغییر فرم
                        btnRefresh_Mos_Click(null, null);
                    }
                }
            }

            catch (Exception f)
            {
                MsgBox.ShowMessage(0, f.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return;
            }
        }
    }
}
