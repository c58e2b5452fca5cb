/*
 * Builds the profit-report filter and runs the report query, and handles the input events of the
 * form's filter and search controls. Create_Sod_Query walks the criteria named in ListSod and
 * turns the values saved in the JugArr slots into a string of SQL conditions in the shared Where
 * field. It then passes that string to the "Proc_Sod" call and stores the result in dtSearch,
 * picking the mode from Type_Call_This_Page. The combo-box handlers open picker dialogs, read the
 * picked values back from GlobalVars, and write them into JugArr slots that later query builds
 * read. The other handlers limit what can be typed, fill or clear date boxes, open the report file
 * in an external designer, and close the form on Escape.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Drawing;
using ClassLayer;
using FarsiMessageBox;
using EvlaLix.Etelaate_Paye;
using EvlaLix.Search_Select;

namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {
        #region Sub

        //-------------------------------------------------------Sql_Text
        string Sql_Text(string Value)
        {
            // Doubles each single quote so the value fits inside an N'...' literal; for example
            // O'Neil becomes O''Neil.
            return Value.Replace("'", "''");
        }

        //-------------------------------------------------------Create_Sod_Query
        void Create_Sod_Query()
        {
            // Any exception, from a JugArr slot or from the query call, is shown in a message box,
            // and dtSearch keeps its earlier value.
            try
            {
                // Where is a form-level field that the query call reads, so it is cleared here
                // before conditions are added again.
                Where = "";

                // Uses the form-level counter i. Only criteria whose label is listed in ListSod
                // add a condition. Each condition starts with "AND(" and is joined to the last one
                // with no space, as in "AND(N_F=5)AND(Name_Kala LIKE N'pen%')".
                for (i = 0; i < ListSod.Items.Count; i++)
                {
                    // Each label points to a fixed row of JugArr. For the text criteria, slot 0 is
                    // an exact match, slot 1 a prefix, slot 2 a substring and slot 3 a pattern
                    // given as typed. Only the first non-blank slot in that order is used.
                    switch (ListSod.Items[i].ToString())
                    {
                        case "شماره فاکتور":
                            {
                                // A non-blank exact invoice number overrides both range bounds.
                                // When it is blank, the lower bound [0][1] and the upper bound
                                // [0][2] each add a condition on their own, so a range can be open
                                // at either end.
                                if (JugArr[0][0].Trim() != "")
                                    Where += "AND(N_F=" + Sql_Number(JugArr[0][0].Trim()) + ")";
                                else
                                {
                                    if (JugArr[0][1].Trim() != "")
                                        Where += "AND(N_F>=" + Sql_Number(JugArr[0][1].Trim()) + ")";
                                    if (JugArr[0][2].Trim() != "")
                                        Where += "AND(N_F<=" + Sql_Number(JugArr[0][2].Trim()) + ")";
                                }
                            }
                            break;
                        case "نام مشتری":
                            {
                                // Filters on the customer name from tbl_TarafHesab. With [1][0]
                                // blank and [1][1]="Ali", the result is
                                // AND(tbl_TarafHesab.Name_TarafHesab LIKE N'Ali%').
                                if (JugArr[1][0].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + Sql_Text(JugArr[1][0].Trim()) + "')";
                                else
                                { if (JugArr[1][1].Trim() != "")
                                        Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][1].Trim()) + "%')";
                                    else { if (JugArr[1][2].Trim() != "")
                                            Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[1][2].Trim()) + "%')";
                                        else { if (JugArr[1][3].Trim() != "")
                                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][3].Trim()) + "')"; } } } }
                            break;
                        // Same four-slot cascade on the customer code. Even numeric-looking codes
                        // are compared as N'' string literals.
                        case "کد مشتری":
                            {
                                if (JugArr[2][0].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + Sql_Text(JugArr[2][0].Trim()) + "')";
                                else { if (JugArr[2][1].Trim() != "")
                                        Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][1].Trim()) + "%')";
                                    else { if (JugArr[2][2].Trim() != "")
                                            Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + Sql_Text(JugArr[2][2].Trim()) + "%')";
                                        else {
                                            if (JugArr[2][3].Trim() != "")
                                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][3].Trim()) + "')"; } } } }
                            break;
                        // Same cascade on the customer group name in tbl_Group_TF.
                        case "گروه مشتری":
                            {
                                if (JugArr[3][0].Trim() != "")
                                    Where += "AND(tbl_Group_TF.Name_Group=N'" + Sql_Text(JugArr[3][0].Trim()) + "')";
                                else
                                { if (JugArr[3][1].Trim() != "")
                                        Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][1].Trim()) + "%')";
                                    else {
                                        if (JugArr[3][2].Trim() != "")
                                            Where += "AND(tbl_Group_TF.Name_Group LIKE N'%" + Sql_Text(JugArr[3][2].Trim()) + "%')";
                                        else {
                                            if (JugArr[3][3].Trim() != "")
                                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][3].Trim()) + "')"; } } } }
                            break;
                        // Same cascade on the CodeMelli_TarafHesab column of the customer.
                        case "شماره ثبت/کد ملی مشتری":
                            {
                                if (JugArr[4][0].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + Sql_Text(JugArr[4][0].Trim()) + "')";
                                else
                                { if (JugArr[4][1].Trim() != "")
                                        Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][1].Trim()) + "%')";
                                    else { if (JugArr[4][2].Trim() != "")
                                            Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + Sql_Text(JugArr[4][2].Trim()) + "%')";
                                        else { if (JugArr[4][3].Trim() != "")
                                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][3].Trim()) + "')"; } } } }
                            break;
                        // Same cascade on Name_Ostan. The column is unqualified, so the query
                        // behind "Proc_Sod" must resolve it to one table.
                        case "استان مشتری":
                            {
                                if (JugArr[5][0].Trim() != "")
                                    Where += "AND(Name_Ostan=N'" + Sql_Text(JugArr[5][0].Trim()) + "')";
                                else
                                { if (JugArr[5][1].Trim() != "")
                                        Where += "AND(Name_Ostan LIKE N'" + Sql_Text(JugArr[5][1].Trim()) + "%')";
                                    else { if (JugArr[5][2].Trim() != "")
                                            Where += "AND(Name_Ostan LIKE N'%" + Sql_Text(JugArr[5][2].Trim()) + "%')";
                                        else { if (JugArr[5][3].Trim() != "")
                                                Where += "AND(Name_Ostan LIKE N'" + Sql_Text(JugArr[5][3].Trim()) + "')"; } } } }
                            break;
                        // Same cascade on Name_SharOstan, also unqualified.
                        case "شهر مشتری":
                            {
                                if (JugArr[6][0].Trim() != "")
                                    Where += "AND(Name_SharOstan=N'" + Sql_Text(JugArr[6][0].Trim()) + "')";
                                else
                                { if (JugArr[6][1].Trim() != "")
                                        Where += "AND(Name_SharOstan LIKE N'" + Sql_Text(JugArr[6][1].Trim()) + "%')";
                                    else { if (JugArr[6][2].Trim() != "")
                                            Where += "AND(Name_SharOstan LIKE N'%" + Sql_Text(JugArr[6][2].Trim()) + "%')";
                                        else { if (JugArr[6][3].Trim() != "")
                                                Where += "AND(Name_SharOstan LIKE N'" + Sql_Text(JugArr[6][3].Trim()) + "')"; } } } }
                            break;
                        // Filters on the table alias tbl_TarafHesab1, which is kept apart from the
                        // customer's tbl_TarafHesab columns.
                        case "نام بازاریاب":
                            {
                                if (JugArr[7][0].Trim() != "")
                                    Where += "AND(tbl_TarafHesab1.Name_TarafHesab=N'" + Sql_Text(JugArr[7][0].Trim()) + "')";
                                else
                                { if (JugArr[7][1].Trim() != "")
                                        Where += "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[7][1].Trim()) + "%')";
                                    else { if (JugArr[7][2].Trim() != "")
                                            Where += "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[7][2].Trim()) + "%')";
                                        else { if (JugArr[7][3].Trim() != "")
                                                Where += "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[7][3].Trim()) + "')"; } } } }
                            break;
                        // Same cascade on the product name, Name_Kala.
                        case "نام کالا":
                            {
                                if (JugArr[8][0].Trim() != "")
                                    Where += "AND(Name_Kala=N'" + Sql_Text(JugArr[8][0].Trim()) + "')";
                                else {
                                    if (JugArr[8][1].Trim() != "")
                                        Where += "AND(Name_Kala LIKE N'" + Sql_Text(JugArr[8][1].Trim()) + "%')";
                                    else {
                                        if (JugArr[8][2].Trim() != "")
                                            Where += "AND(Name_Kala LIKE N'%" + Sql_Text(JugArr[8][2].Trim()) + "%')";
                                        else {
                                            if (JugArr[8][3].Trim() != "")
                                                Where += "AND(Name_Kala LIKE N'" + Sql_Text(JugArr[8][3].Trim()) + "')"; } } } }
                            break;
                        // Same cascade on the product code, Code_Kala, compared as a string.
                        case "کد کالا":
                            {
                                if (JugArr[9][0].Trim() != "")
                                    Where += "AND(Code_Kala=N'" + Sql_Text(JugArr[9][0].Trim()) + "')";
                                else { 
                                    if (JugArr[9][1].Trim() != "")
                                        Where += "AND(Code_Kala LIKE N'" + Sql_Text(JugArr[9][1].Trim()) + "%')";
                                    else {
                                        if (JugArr[9][2].Trim() != "")
                                            Where += "AND(Code_Kala LIKE N'%" + Sql_Text(JugArr[9][2].Trim()) + "%')";
                                        else {
                                            if (JugArr[9][3].Trim() != "")
                                                Where += "AND(Code_Kala LIKE N'" + Sql_Text(JugArr[9][3].Trim()) + "')"; } } } }
                            break;
                        case "گروه کالا":
                            {
                                // Reads only [10][1], the group id that the group picker in
                                // cmb_KeyDown and cmb_DropDown writes. Both "" and "0" mean no
                                // group was picked, so they add nothing. The id is added without
                                // quotes or Sql_Text.
                                if ((JugArr[10][1] != "")&&(JugArr[10][1] != "0"))
                                    Where += "AND(tbl_G_Tee.ID_tbl_G_Tee=" + JugArr[10][1] + ")";
                                else { } }
                            break;
                        // Same cascade on the warehouse name, Name_Anbar.
                        case "نام انبار":
                            {
                                if (JugArr[11][0].Trim() != "")
                                    Where += "AND(Name_Anbar=N'" + Sql_Text(JugArr[11][0].Trim()) + "')";
                                else { 
                                    if (JugArr[11][1].Trim() != "")
                                        Where += "AND(Name_Anbar LIKE N'" + Sql_Text(JugArr[11][1].Trim()) + "%')";
                                    else {
                                        if (JugArr[11][2].Trim() != "")
                                            Where += "AND(Name_Anbar LIKE N'%" + Sql_Text(JugArr[11][2].Trim()) + "%')";
                                        else {
                                            if (JugArr[11][3].Trim() != "")
                                                Where += "AND(Name_Anbar LIKE N'" + Sql_Text(JugArr[11][3].Trim()) + "')"; } } } }
                            break;
                        // Same cascade on the warehouse code, Code_Anbar.
                        case "کد انبار":
                            {
                                if (JugArr[12][0].Trim() != "")
                                    Where += "AND(Code_Anbar=N'" + Sql_Text(JugArr[12][0].Trim()) + "')";
                                else { 
                                    if (JugArr[12][1].Trim() != "")
                                        Where += "AND(Code_Anbar LIKE N'" + Sql_Text(JugArr[12][1].Trim()) + "%')";
                                    else {
                                        if (JugArr[12][2].Trim() != "")
                                            Where += "AND(Code_Anbar LIKE N'%" + Sql_Text(JugArr[12][2].Trim()) + "%')";
                                        else {
                                            if (JugArr[12][3].Trim() != "")
                                                Where += "AND(Code_Anbar LIKE N'" + Sql_Text(JugArr[12][3].Trim()) + "')"; } } } }
                            break;
                        case "تاریخ":
                            {
                                // The literal "/  /" is handled the same as blank, so a date box
                                // holding only its separators adds no condition. A filled exact
                                // date overrides the range.
                                if (JugArr[13][0].Trim() != "" && JugArr[13][0].Trim() != @"/  /")
                                    Where += "AND(Dt_F=N'" + Sql_Text(JugArr[13][0].Trim()) + "')";
                                else
                                {
                                    // Range bounds on Dt_F compare the date as text. They work
                                    // only if the stored and entered dates share a fixed-width
                                    // format that sorts in date order.
                                    if (JugArr[13][1].Trim() != "" && JugArr[13][1].Trim() != @"/  /")
                                        Where += "AND(Dt_F>='" + Sql_Text(JugArr[13][1].Trim()) + "')";
                                    if (JugArr[13][2].Trim() != "" && JugArr[13][2].Trim() != @"/  /")
                                        Where += "AND(Dt_F<='" + Sql_Text(JugArr[13][2].Trim()) + "')";
                                }
                            }
                            break;
                        // A ListSod label that matches no case adds nothing to Where.
                        default:
                            break;
                    }
                }
                //--------------------این شرط به صورت استانداردهمیشه باید درلیست جستوجوباشد
                Where = Where + " AND(tbl_FF.Spnd_F=N'False')";

                //--------سود بر اساس کالا، گروه کالا و مشتری
                if ((Type_Call_This_Page == "Sod_Ba_Kala")||(Type_Call_This_Page == "Sod_Ba_GKala")||(Type_Call_This_Page== "Sod_Ba_Msh"))
                {
                    // The product, product-group and customer modes all pass "Sod_Ba_Kala" as the
                    // mode string, so they get the same query. Each mode passes 0, the current
                    // fiscal-year id and Where. If Type_Call_This_Page matches no branch, no query
                    // runs and dtSearch keeps its old value.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Sod", "Sod_Ba_Kala", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmMoshtary_Forosh");
                }
                //--------سود بر اساس بازاریاب
                else if ((Type_Call_This_Page == "Sod_Ba_Bzy"))
                {
                    // Marketer mode. The same Where is passed, including any tbl_TarafHesab1
                    // condition added above.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Sod", "Sod_Ba_Bzy", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmMoshtary_Forosh");
                }
                //--------سود بر اساس فاکتور
                else if (Type_Call_This_Page == "Sod_Ba_Factors")
                {
                    // Invoice mode, with the same arguments apart from the mode string.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Sod", "Sod_Ba_Factors", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmMoshtary_Forosh");
                }
            }
            catch (Exception ex)
            {
                // The exception message is shown right-aligned with one OK button.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }




        #endregion

        #region Evetns
        //------------------------------------------------------------------txtNumber_Mosavi_KeyDown
        private void txtNumber_Mosavi_KeyDown(object sender, KeyEventArgs e)
        {
            //--------------------------------حذف کنترل زدن کپی پیست
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }
        //-------------------------------------------------------txtNumber_Mosavi_KeyPress
        private void txtNumber_Mosavi_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only the digits 0-9 and Backspace (char 8). Setting Handled to true
            // drops any other character before it reaches the box.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        //---------------------------------------------------------------------txtNumber_Bozorgtar_KeyDown
        private void txtNumber_Bozorgtar_KeyDown(object sender, KeyEventArgs e)
        {
            //--------------------------------حذف کنترل زدن کپی پیست
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        //---------------------------------------------txtNumber_Bozorgtar_KeyPress
        private void txtNumber_Bozorgtar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digit-and-Backspace filter for the lower-bound number box. The KeyDown handler
            // above blocks Ctrl+V and Ctrl+X, so pasted text cannot get past this filter.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }
        //-------------------------------------------------------------------txtNumber_Kochektar_KeyDown
        private void txtNumber_Kochektar_KeyDown(object sender, KeyEventArgs e)
        {
            //--------------------------------حذف کنترل زدن کپی پیست
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }
        //------------------------------------------------------------txtNumber_Kochektar_KeyPress
        private void txtNumber_Kochektar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter for the upper-bound number box.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        //--------------------------------------------------------------btnDel_Date_Mosavi_Click
        private void btnDel_Date_Mosavi_Click(object sender, EventArgs e)
        {
            // Clearing the box makes the date check treat it as blank, so this date adds no
            // condition.
            txtDate_Mosavi.Text = "";
        }
        //---------------------------------------------------------------btnDate_Mosavi_Click
        private void btnDate_Mosavi_Click(object sender, EventArgs e)
        {
            // Fills the exact-date box with the value Shamsi_Date.miladi_to_shamsi returns for the
            // current local time.
            txtDate_Mosavi.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }
        //--------------------------------------------------------------btnDel_Date_Bozorgtar_Click
        private void btnDel_Date_Bozorgtar_Click(object sender, EventArgs e)
        {
            // Clears the lower date bound.
            txtDate_Bozorgtar.Text = "";
        }
        //------------------------------------------------------------btnDate_Bozorgtar_Click
        private void btnDate_Bozorgtar_Click(object sender, EventArgs e)
        {
            // Sets the lower date bound from the current local time.
            txtDate_Bozorgtar.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }
        //------------------------------------------------------------btnDel_Date_Kochektar_Click
        private void btnDel_Date_Kochektar_Click(object sender, EventArgs e)
        {
            // Clears the upper date bound.
            txtDate_Kochektar.Text = "";
        }
        //------------------------------------------btnDate_Kochektar_Click
        private void btnDate_Kochektar_Click(object sender, EventArgs e)
        {
            // Sets the upper date bound from the current local time.
            txtDate_Kochektar.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }
        //--------------------------------------------------------cmb_KeyDown
        private void cmb_KeyDown(object sender, KeyEventArgs e)
        {
            // Any exception from the picker, the lookup or Rows[0] is reported in a message box,
            // and the key suppression below is then skipped.
            try
            {

                // The report type picks which picker the Space key opens. Types not listed only
                // get the key suppression further down.
                switch (Type_Call_This_Page)
                {
                    // The service-report types share one branch that opens the service picker.
                    case "Factor_Khedmat11":
                    case "Factor_Khedmat_A5":
                    case "BargashtAz_Khedmat_A4_11":
                    case "BargashtAz_Khedmat_A5_11":
                    case "Riz_Forosh_Ba_Khed":
                    case "Tajm_Forosh_Ba_Khed":
                    case "Riz_Forosh_Khed_Ba_Msh":
                    case "Tajm_Forosh_Khed_Ba_Msh":
                    case "Riz_Forosh_Khed_Ba_Moj":
                    case "Tajm_Forosh_Khed_Ba_Moj":
                        {
                            // Only Space starts the search. Other keys go on to the suppression
                            // checks below.
                            if (e.KeyCode == Keys.Space)//شروع جستجو
                            {
                                // Clears the shared search text so the picker opens with no old
                                // filter.
                                GlobalVars.Global_Search_Str = "";
                                // Places the dialog 300 pixels right of the combo's left edge, at
                                // its bottom. PointToScreen turns these form coordinates into
                                // screen coordinates.
                                Point p = new Point((cmb.Left + 300), cmb.Bottom);

                                Point p2 = this.PointToScreen(p);
                                frmSearch_Select_Khedmat frmS = new frmSearch_Select_Khedmat();
                                frmS.Location = p2;
                                // ShowDialog blocks until the picker closes, so the globals read
                                // next hold the choice made in it.
                                frmS.ShowDialog();
                                // An id of 0 means nothing was picked. The combo is cleared, and
                                // slot [6] gets "0" and an empty name.
                                if (GlobalVars.Global_ID_tbl_Khedmat == 0)
                                {
                                    cmb.Text = "";
                                    JugArr[6][0] = "0";
                                    JugArr[6][1] = cmb.Text;
                                }
                                else
                                {
                                    // Looks up the name of the picked service by its id. Rows[0]
                                    // assumes that id exists; if no row comes back, the catch
                                    // shows the error. The id goes into [6][0] and the name into
                                    // [6][1].
                                    dtSearch = Forosh_class.select("SELECT Name_Khedmat from tbl_Khedmat where ID_tbl_Khedmat=" + GlobalVars.Global_ID_tbl_Khedmat.ToString());
                                    cmb.Text = dtSearch.Rows[0]["Name_Khedmat"].ToString();
                                    JugArr[6][0] = GlobalVars.Global_ID_tbl_Khedmat.ToString();
                                    JugArr[6][1] = cmb.Text;
                                }
                            }
                            break;
                        }
                    // The profit-report types open the product-group picker instead.
                    case "Sod_Ba_Kala":
                    case "Sod_Ba_Msh":
                    case "Sod_Ba_Bzy":
                    case "Sod_Ba_GKala":
                    case "Sod_Ba_Factors":
                        {
                            if (e.KeyCode == Keys.Space)//شروع جستجو
                            {
                                GlobalVars.Global_Search_Str = "";
                                Point p = new Point((cmb.Left + 300), cmb.Bottom);

                                Point p2 = this.PointToScreen(p);
                                // The argument "fmKala(Kala)" is passed to the group picker as
                                // given.
                                frmSelect_Group_Kala frmS = new frmSelect_Group_Kala("fmKala(Kala)");
                                frmS.Location = p2;
                                frmS.ShowDialog();
                                // No check for "nothing picked" is made here: the name and id the
                                // picker left in GlobalVars are copied as they are.
                                // Create_Sod_Query treats an id of 0 as "no group".
                                cmb.Text = GlobalVars.Global_Ful_Bach_Nam;
                                JugArr[10][0] = GlobalVars.Global_Ful_Bach_Nam;
                                JugArr[10][1] = GlobalVars.Global_ID_tbl_G_Tee.ToString();
                            }
                            break;
                        }
                    // Other report types open no picker.
                    default:
                        break;
                }
                //-------------------------------واجلوگیری از باز شدن جستجوی ویندوزی
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;
                //--------------------------------حذف کنترل زدن کپی پیست
                if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                // Same error display as in Create_Sod_Query.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        //--------------------------------cmb_DropDown
        private void cmb_DropDown(object sender, EventArgs e)
        {
            try
            {
                // Opening the drop-down runs the same picker logic as pressing Space in
                // cmb_KeyDown, without any key check.
                switch (Type_Call_This_Page)
                {
                    case "Factor_Khedmat11":
                    case "Factor_Khedmat_A5":
                    case "BargashtAz_Khedmat_A4_11":
                    case "BargashtAz_Khedmat_A5_11":
                    case "Riz_Forosh_Ba_Khed":
                    case "Tajm_Forosh_Ba_Khed":
                    case "Riz_Forosh_Khed_Ba_Msh":
                    case "Tajm_Forosh_Khed_Ba_Msh":
                    case "Riz_Forosh_Khed_Ba_Moj":
                    case "Tajm_Forosh_Khed_Ba_Moj":
                        {
                            // Resets the shared search text before the service picker opens.
                            GlobalVars.Global_Search_Str = "";
                            Point p = new Point((cmb.Left + 300), cmb.Bottom);

                            Point p2 = this.PointToScreen(p);
                            frmSearch_Select_Khedmat frmS = new frmSearch_Select_Khedmat();
                            frmS.Location = p2;
                            frmS.ShowDialog();
                            // As in cmb_KeyDown, id 0 clears the combo and stores "0" in [6][0].
                            // Any other id is looked up in tbl_Khedmat for its name.
                            if (GlobalVars.Global_ID_tbl_Khedmat == 0)
                            {
                                cmb.Text = "";
                                JugArr[6][0] = "0";
                                JugArr[6][1] = cmb.Text;
                            }
                            else
                            {
                                dtSearch = Forosh_class.select("SELECT Name_Khedmat from tbl_Khedmat where ID_tbl_Khedmat=" + GlobalVars.Global_ID_tbl_Khedmat.ToString());
                                cmb.Text = dtSearch.Rows[0]["Name_Khedmat"].ToString();
                                JugArr[6][0] = GlobalVars.Global_ID_tbl_Khedmat.ToString();
                                JugArr[6][1] = cmb.Text;
                            }
                         }
                        break;

                    // The profit-report types open the product-group picker and copy its result
                    // into JugArr[10].
                    case "Sod_Ba_Kala":
                    case "Sod_Ba_Msh":
                    case "Sod_Ba_Bzy":
                    case "Sod_Ba_GKala":
                    case "Sod_Ba_Factors":
                        {
                            GlobalVars.Global_Search_Str = "";
                            Point p = new Point((cmb.Left + 300), cmb.Bottom);

                            Point p2 = this.PointToScreen(p);
                            frmSelect_Group_Kala frmS = new frmSelect_Group_Kala("fmKala(Kala)");
                            frmS.Location = p2;
                            frmS.ShowDialog();
                            // Slot [10][0] holds the displayed group name. Create_Sod_Query reads
                            // only the id in [10][1].
                            cmb.Text = GlobalVars.Global_Ful_Bach_Nam;
                            JugArr[10][0] = GlobalVars.Global_Ful_Bach_Nam;
                            JugArr[10][1] = GlobalVars.Global_ID_tbl_G_Tee.ToString();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        //------------------------------------------cmb_KeyPress
        private void cmb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, control keys, letters, punctuation, separators, surrogates and symbols are
            // all dropped, so almost nothing typed reaches the combo. Its text is set only by the
            // pickers, and Backspace and Delete are also suppressed in cmb_KeyDown.
            if (Char.IsDigit(e.KeyChar))
            { e.Handled = true; }
            else if (Char.IsControl(e.KeyChar))
            { e.Handled = true; }
            else if (Char.IsLetter(e.KeyChar))
            { e.Handled = true; }
            else if (Char.IsPunctuation(e.KeyChar))
            { e.Handled = true; }
            else if (Char.IsSeparator(e.KeyChar))
            { e.Handled = true; }
            else if (Char.IsSurrogate(e.KeyChar))
            { e.Handled = true; }
            else if (Char.IsSymbol(e.KeyChar))
            { e.Handled = true; }
            else
            { e.Handled = false; }
        }

        //----------------------------------فراخوانی فایل گزارشگیری
        private void tolBtn_Edit_Click(object sender, EventArgs e)
        {
            // Errors while scanning folders or starting the process are shown in a message box.
            try
            {
                // Stays empty when no report file is found, and the designer then starts with no
                // argument.
                string Address = "";
                //------پیدا کردن گزارش موردنظر و فایل مسیر آن
                string[] files = Directory.GetFileSystemEntries(Application.StartupPath + "\\Report", "*",
                                                            SearchOption.AllDirectories);
                // The report file name is Type_Call_This_Page plus ".rpt", searched under every
                // subfolder of the Report folder next to the program. Contains is used, so a
                // longer name that ends with it, such as "XSod_Ba_Kala.rpt", also matches; the
                // first match found wins.
                var radif = Type_Call_This_Page + ".rpt";
                foreach (var item in files)
                {
                    // Stops at the first entry that matches.
                    if (item.Contains(radif))
                    {
                        // The path is stored with a leading double quote and passed as the whole
                        // argument string.
                        Address = "\"" + item;
                        break;
                    }
                }
                //--------پیدا کردن مسیر نصب یرنامه گزارش گیری
                string basePath = @"C:\Program Files (x86)\SAP BusinessObjects";
                // Checks the 32-bit Program Files location first, then the 64-bit one.
                if (!Directory.Exists(basePath))
                {
                    basePath = @"C:\Program Files\SAP BusinessObjects";
                    if (!Directory.Exists(basePath))
                    {
                        // If neither folder exists, the method returns without any message.
                        return;
                    }
                }
                // جستجوی فایل‌های اجرایی در دایرکتوری‌های مرتبط
                string[] allExeFiles = Directory.GetFiles(basePath, "*.exe", SearchOption.AllDirectories);

                // فیلتر کردن برای پیدا کردن فایل مورد نظر
                string crw32Path = allExeFiles.FirstOrDefault(x => x.Contains("crw32.exe")) ?? string.Empty;

                // A message is shown only when the folder exists but no crw32.exe is found under
                // it.
                if (string.IsNullOrEmpty(crw32Path))
                {
                    MsgBox.ShowMessage(0, ".برنامه گزارش گیری یافت نشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else
                {
                    // راه‌اندازی برنامه گزارش گیری با فایل گزارش
                    ProcessStartInfo startInfo = new ProcessStartInfo(crw32Path);
                    // UseShellExecute is false, so the exe path found above is started directly,
                    // not through the shell.
                    startInfo.UseShellExecute = false;
                    startInfo.Arguments = Address;
                    // Starts the designer and returns at once without waiting for it to close.
                    Process.Start(startInfo);
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //-------------------------------------------------frmMoshtary_Forosh_KeyDown
        private void frmMoshtary_Forosh_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        #endregion

        //-------------------------------------------------Dispose
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components container, if there is one, only during an
            // explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposal always runs, whichever way the method is called.
            base.Dispose(disposing);
        }
    }
}
