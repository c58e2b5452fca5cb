/*
 * Keeps a sales report form's filter values while the user moves between criteria in a list, even
 * though all criteria of one kind share a single panel of controls. When a list selection changes,
 * the handler first copies the controls' current contents into the row of a jagged string array
 * that belongs to the previous criterion. It then brings the matching panel to the front, fills
 * its controls from the row of the newly selected criterion, and records the new item in
 * Old_Item_Selected. Text boxes are stored as their text, while check boxes and radio buttons are
 * stored as "True"/"False" through ToString and read back with Convert.ToBoolean. JugArr serves
 * both the PForosh and Mogayesei_Forosh lists with different meanings per row index, while the
 * seasonal list uses Arr_Hajm_Forosh_Ba_Fasl.
 */
using System;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {
        /// <summary>
        /// Saves the shared controls into the JugArr row of the criterion named by
        /// Old_Item_Selected1, so the values survive when the panel is reused for another
        /// criterion. Rows 0 to 24 are written: string criteria fill four columns, number, date and
        /// yes/no criteria three, and the issuer row two. A name that matches no case, including
        /// null, saves nothing, because a string switch on null simply finds no case.
        /// </summary>
        private void Load_PForosh_Old_Item_Selected(string Old_Item_Selected1)
        {
            // Any exception, such as a missing or too short JugArr row, is caught at the end and
            // shown in a right-aligned message box. The method then returns with the row possibly
            // only partly written.
            try
            {
                switch (Old_Item_Selected1)
                {
                    // Radio criteria relabel rdo1 to rdo3 before reading, because the same radio
                    // buttons serve every yes/no criterion. Only the three visible flags are
                    // stored, in columns 0 to 2.
                    case "نوع فروش":
                        Pnl_Rdo.BringToFront();

                        rdo1.Text = "داخلی";
                        rdo2.Text = "خارجی";
                        rdo3.Text = "همه";
                        // rdo4 is hidden because these criteria offer only three choices; the
                        // button is still part of the shared Pnl_Rdo set.
                        rdo4.Visible = false;

                        // Checked.ToString() yields "True" or "False", the form that
                        // Convert.ToBoolean accepts when values are loaded back into the radios.
                        JugArr[0][0] = rdo1.Checked.ToString();
                        JugArr[0][1] = rdo2.Checked.ToString();
                        JugArr[0][2] = rdo3.Checked.ToString();

                        break;
                    // Each string criterion copies the four Pnl_Str text boxes into its own row,
                    // in the fixed order Mosavi, Entebag_Aval, Entebag_Gesmati, Entebag_Tarkibi.
                    // Any code reading the row back must use the same column order.
                    case "نام مشتری":
                        Pnl_Str.BringToFront();

                        // Rows 1 to 9 repeat this same four-column layout; only the row index
                        // differs from case to case.
                        JugArr[1][0] = txtStr_Mosavi.Text;
                        JugArr[1][1] = txtStr_Entebag_Aval.Text;
                        JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    case "کد مشتری":
                        Pnl_Str.BringToFront();

                        JugArr[2][0] = txtStr_Mosavi.Text;
                        JugArr[2][1] = txtStr_Entebag_Aval.Text;
                        JugArr[2][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[2][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    case "گروه مشتری":
                        Pnl_Str.BringToFront();

                        JugArr[3][0] = txtStr_Mosavi.Text;
                        JugArr[3][1] = txtStr_Entebag_Aval.Text;
                        JugArr[3][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[3][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    case "شماره ثبت/کد ملی مشتری":
                        Pnl_Str.BringToFront();

                        JugArr[4][0] = txtStr_Mosavi.Text;
                        JugArr[4][1] = txtStr_Entebag_Aval.Text;
                        JugArr[4][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[4][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    case "کد اقتصادی مشتری":
                        Pnl_Str.BringToFront();

                        JugArr[5][0] = txtStr_Mosavi.Text;
                        JugArr[5][1] = txtStr_Entebag_Aval.Text;
                        JugArr[5][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[5][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    case "استان مشتری":
                        Pnl_Str.BringToFront();

                        JugArr[6][0] = txtStr_Mosavi.Text;
                        JugArr[6][1] = txtStr_Entebag_Aval.Text;
                        JugArr[6][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[6][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    case "شهر مشتری":
                        Pnl_Str.BringToFront();

                        JugArr[7][0] = txtStr_Mosavi.Text;
                        JugArr[7][1] = txtStr_Entebag_Aval.Text;
                        JugArr[7][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[7][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    case "نام بازاریاب":
                        Pnl_Str.BringToFront();

                        JugArr[8][0] = txtStr_Mosavi.Text;
                        JugArr[8][1] = txtStr_Entebag_Aval.Text;
                        JugArr[8][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[8][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    case "شرح فاکتور":
                        Pnl_Str.BringToFront();

                        JugArr[9][0] = txtStr_Mosavi.Text;
                        JugArr[9][1] = txtStr_Entebag_Aval.Text;
                        JugArr[9][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[9][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    // Number criteria use rows 10 to 18 and store the three Pnl_Number text boxes
                    // in the order Mosavi, Bozorgtar, Kochektar.
                    case "شماره رسید انبار":
                        Pnl_Number.BringToFront();

                        JugArr[10][0] = txtNumber_Mosavi.Text;
                        JugArr[10][1] = txtNumber_Bozorgtar.Text;
                        JugArr[10][2] = txtNumber_Kochektar.Text;

                        break;
                    case "شماره سفارش":
                        Pnl_Number.BringToFront();

                        JugArr[11][0] = txtNumber_Mosavi.Text;
                        JugArr[11][1] = txtNumber_Bozorgtar.Text;
                        JugArr[11][2] = txtNumber_Kochektar.Text;

                        break;
                    case "تخفیف نقدی":
                        Pnl_Number.BringToFront();

                        JugArr[12][0] = txtNumber_Mosavi.Text;
                        JugArr[12][1] = txtNumber_Bozorgtar.Text;
                        JugArr[12][2] = txtNumber_Kochektar.Text;

                        break;
                    case "تخفیف کلی":
                        Pnl_Number.BringToFront();

                        JugArr[13][0] = txtNumber_Mosavi.Text;
                        JugArr[13][1] = txtNumber_Bozorgtar.Text;
                        JugArr[13][2] = txtNumber_Kochektar.Text;

                        break;
                    case "مالیات":
                        Pnl_Number.BringToFront();

                        JugArr[14][0] = txtNumber_Mosavi.Text;
                        JugArr[14][1] = txtNumber_Bozorgtar.Text;
                        JugArr[14][2] = txtNumber_Kochektar.Text;

                        break;
                    case "عوارض":
                        Pnl_Number.BringToFront();

                        JugArr[15][0] = txtNumber_Mosavi.Text;
                        JugArr[15][1] = txtNumber_Bozorgtar.Text;
                        JugArr[15][2] = txtNumber_Kochektar.Text;

                        break;
                    case "هزینه":
                        Pnl_Number.BringToFront();

                        JugArr[16][0] = txtNumber_Mosavi.Text;
                        JugArr[16][1] = txtNumber_Bozorgtar.Text;
                        JugArr[16][2] = txtNumber_Kochektar.Text;

                        break;
                    case "مبلغ":
                        Pnl_Number.BringToFront();

                        JugArr[17][0] = txtNumber_Mosavi.Text;
                        JugArr[17][1] = txtNumber_Bozorgtar.Text;
                        JugArr[17][2] = txtNumber_Kochektar.Text;

                        break;
                    case "شماره فاکتور":
                        Pnl_Number.BringToFront();

                        JugArr[18][0] = txtNumber_Mosavi.Text;
                        JugArr[18][1] = txtNumber_Bozorgtar.Text;
                        JugArr[18][2] = txtNumber_Kochektar.Text;

                        break;
                    // The two date criteria use rows 19 and 20, with the same three-column order
                    // as the number criteria, taken from the Pnl_Date text boxes.
                    case "تاریخ فاکتور":
                        Pnl_Date.BringToFront();

                        JugArr[19][0] = txtDate_Mosavi.Text;
                        JugArr[19][1] = txtDate_Bozorgtar.Text;
                        JugArr[19][2] = txtDate_Kochektar.Text;

                        break;
                    case "تاریخ ثبت فاکتور":
                        Pnl_Date.BringToFront();

                        JugArr[20][0] = txtDate_Mosavi.Text;
                        JugArr[20][1] = txtDate_Bozorgtar.Text;
                        JugArr[20][2] = txtDate_Kochektar.Text;

                        break;
                    // Rows 21 to 23 follow the three-radio pattern of row 0, with the captions
                    // relabelled for each criterion before the flags are read.
                    case "فاکتور های کنترل شده/نشده":
                        Pnl_Rdo.BringToFront();

                        rdo1.Text = "کنترل شده";
                        rdo2.Text = "کنترل نشده";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;

                        JugArr[21][0] = rdo1.Checked.ToString();
                        JugArr[21][1] = rdo2.Checked.ToString();
                        JugArr[21][2] = rdo3.Checked.ToString();

                        break;
                    case "هزینه سرشکن شده/نشده":
                        Pnl_Rdo.BringToFront();

                        rdo1.Text = "سرشکن شده";
                        rdo2.Text = "سرشکن نشده";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;

                        JugArr[22][0] = rdo1.Checked.ToString();
                        JugArr[22][1] = rdo2.Checked.ToString();
                        JugArr[22][2] = rdo3.Checked.ToString();

                        break;
                    case "به فاکتور فروش تبدیل شده/نشده":
                        Pnl_Rdo.BringToFront();

                        rdo1.Text = "تبدیل شده";
                        rdo2.Text = "تبدیل نشده";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;

                        JugArr[23][0] = rdo1.Checked.ToString();
                        JugArr[23][1] = rdo2.Checked.ToString();
                        JugArr[23][2] = rdo3.Checked.ToString();

                        break;
                    // The issuer criterion stores the check box flag in column 0 and the combo
                    // box's selected value as text in column 1.
                    case "صادر کننده":
                        Pnl_User.BringToFront();

                        JugArr[24][0] = chkUser.Checked.ToString();
                        // If nothing is selected, SelectedValue is null and ToString throws;
                        // column 0 has already been written by then, and the catch shows the
                        // message.
                        JugArr[24][1] = cmbUser.SelectedValue.ToString();

                        break;
                }
            }
            catch (Exception Exp) { MsgBox.ShowMessage(0, Exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        // --- ListMogayesei_Forosh ---
        private void ListMogayesei_Forosh_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a new selection in ListMogayesei_Forosh in three steps: save the previous
            // criterion's controls, load the new criterion's stored values into its panel, then
            // remember the new item for the next change.
            try
            {
                // With no selected item there is nothing to load. Old_Item_Selected is left as it
                // was, so the last real item is still the one saved on the next change.
                if (ListMogayesei_Forosh.SelectedItem == null)
                    return;

                // Saving must come before the switch, because the same text boxes and radios are
                // about to be overwritten with the new criterion's values. Anything typed for the
                // previous criterion would be lost if this call came later. Exceptions inside it
                // are caught there, so loading still proceeds.
                Load_Mogayesei_Forosh_Old_Item_Selected(Old_Item_Selected);

                // Cases match the exact item text, so these labels must equal the strings in the
                // list's items. An item with no case leaves whichever panel is currently in front.
                switch (ListMogayesei_Forosh.SelectedItem.ToString())
                {
                    // The report-type captions depend on Type_Call_This_Page. With "Top_Low_Msh"
                    // the two radios choose the least- or most-buying customer; otherwise they
                    // choose the least- or most-selling product.
                    case "نوع گزارش":
                        if (Type_Call_This_Page == "Top_Low_Msh")
                        {
                            rdo1.Text = "کم خرید ترین مشتری";
                            rdo2.Text = "پر خرید ترین مشتری";
                        }
                        else
                        {
                            rdo1.Text = "کم فروش ترین کالا";
                            rdo2.Text = "پر فروش ترین کالا";
                        }

                        Pnl_Rdo.BringToFront();

                        // Only rdo1 and rdo2 are restored from row 0. Convert.ToBoolean turns a
                        // null entry into false and throws for text other than "True" or "False",
                        // and such an exception skips the Old_Item_Selected update.
                        rdo1.Checked = Convert.ToBoolean(JugArr[0][0]);
                        rdo2.Checked = Convert.ToBoolean(JugArr[0][1]);

                        break;
                    case "نام مشتری":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = JugArr[1][0];
                        txtStr_Entebag_Aval.Text = JugArr[1][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[1][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[1][3];

                        break;
                    case "کد مشتری":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = JugArr[2][0];
                        txtStr_Entebag_Aval.Text = JugArr[2][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[2][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[2][3];

                        break;
                    case "گروه مشتری":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = JugArr[3][0];
                        txtStr_Entebag_Aval.Text = JugArr[3][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[3][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[3][3];

                        break;
                    case "شماره ثبت/کد ملی مشتری":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = JugArr[4][0];
                        txtStr_Entebag_Aval.Text = JugArr[4][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[4][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[4][3];

                        break;
                    case "کد اقتصادی مشتری":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = JugArr[5][0];
                        txtStr_Entebag_Aval.Text = JugArr[5][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[5][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[5][3];

                        break;
                    case "نام کالا":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = JugArr[6][0];
                        txtStr_Entebag_Aval.Text = JugArr[6][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[6][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[6][3];

                        break;
                    // Two labels share row 7 here, as do the label pairs for rows 8 and 9 below.
                    // Values entered under either label of a pair therefore appear under the other
                    // as well.
                    case "کد کالا":
                    case "نام فاکتور/نوع فاکتور":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = JugArr[7][0];
                        txtStr_Entebag_Aval.Text = JugArr[7][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[7][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[7][3];

                        break;
                    case "گروه کالا":
                    case "نام حساب هزینه":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = JugArr[8][0];
                        txtStr_Entebag_Aval.Text = JugArr[8][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[8][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[8][3];

                        break;
                    case "نام انبار":
                    case "کد حساب هزینه":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = JugArr[9][0];
                        txtStr_Entebag_Aval.Text = JugArr[9][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[9][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[9][3];

                        break;
                    // Both date labels use row 10, which in this list holds the three date boxes.
                    // In Load_PForosh_Old_Item_Selected, row 10 of the same JugArr holds a number
                    // criterion instead.
                    case "تاریخ":
                    case "تاریخ فاکتور":
                        txtDate_Mosavi.Text = JugArr[10][0];
                        txtDate_Bozorgtar.Text = JugArr[10][1];
                        txtDate_Kochektar.Text = JugArr[10][2];

                        Pnl_Date.BringToFront();

                        break;
                }

                // The item is recorded only after the switch succeeds, so the next change saves
                // into this item's row. An item that matched no case is still recorded, and
                // because the save method has no case for it either, nothing is stored for it.
                Old_Item_Selected = ListMogayesei_Forosh.SelectedItem.ToString();
            }
            catch (Exception Exp) { MsgBox.ShowMessage(0, Exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Saves the shared controls for the previous Mogayesei_Forosh criterion, mirroring the
        /// restore switch in ListMogayesei_Forosh_SelectedIndexChanged. Each case reads the
        /// controls into the same JugArr row and column order that the handler reads back, so a new
        /// criterion must be added to both switches with identical indexes.
        /// </summary>
        private void Load_Mogayesei_Forosh_Old_Item_Selected(string Old_Item_Selected1)
        {
            try
            {
                switch (Old_Item_Selected1)
                {
                    // The captions are set and Pnl_Rdo raised here just as in the handler. Only
                    // rdo1 and rdo2 are saved, matching the two columns the handler restores.
                    case "نوع گزارش":
                        if (Type_Call_This_Page == "Top_Low_Msh")
                        {
                            rdo1.Text = "کم خرید ترین مشتری";
                            rdo2.Text = "پر خرید ترین مشتری";
                        }
                        else
                        {
                            rdo1.Text = "کم فروش ترین کالا";
                            rdo2.Text = "پر فروش ترین کالا";
                        }

                        Pnl_Rdo.BringToFront();

                        // The flags are stored as "True"/"False" text so that Convert.ToBoolean in
                        // the handler can turn them back into Checked values.
                        JugArr[0][0] = rdo1.Checked.ToString();
                        JugArr[0][1] = rdo2.Checked.ToString();

                        break;
                    case "نام مشتری":
                        Pnl_Str.BringToFront();

                        JugArr[1][0] = txtStr_Mosavi.Text;
                        JugArr[1][1] = txtStr_Entebag_Aval.Text;
                        JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    case "کد مشتری":
                        Pnl_Str.BringToFront();

                        JugArr[2][0] = txtStr_Mosavi.Text;
                        JugArr[2][1] = txtStr_Entebag_Aval.Text;
                        JugArr[2][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[2][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    case "گروه مشتری":
                        Pnl_Str.BringToFront();

                        JugArr[3][0] = txtStr_Mosavi.Text;
                        JugArr[3][1] = txtStr_Entebag_Aval.Text;
                        JugArr[3][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[3][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    case "شماره ثبت/کد ملی مشتری":
                        Pnl_Str.BringToFront();

                        JugArr[4][0] = txtStr_Mosavi.Text;
                        JugArr[4][1] = txtStr_Entebag_Aval.Text;
                        JugArr[4][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[4][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    case "کد اقتصادی مشتری":
                        Pnl_Str.BringToFront();

                        JugArr[5][0] = txtStr_Mosavi.Text;
                        JugArr[5][1] = txtStr_Entebag_Aval.Text;
                        JugArr[5][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[5][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    case "نام کالا":
                        Pnl_Str.BringToFront();

                        JugArr[6][0] = txtStr_Mosavi.Text;
                        JugArr[6][1] = txtStr_Entebag_Aval.Text;
                        JugArr[6][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[6][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    // Paired labels write the same row as in the handler, so saving under one
                    // label overwrites whatever was stored under its partner.
                    case "کد کالا":
                    case "نام فاکتور/نوع فاکتور":
                        Pnl_Str.BringToFront();

                        JugArr[7][0] = txtStr_Mosavi.Text;
                        JugArr[7][1] = txtStr_Entebag_Aval.Text;
                        JugArr[7][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[7][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    case "گروه کالا":
                    case "نام حساب هزینه":
                        Pnl_Str.BringToFront();

                        JugArr[8][0] = txtStr_Mosavi.Text;
                        JugArr[8][1] = txtStr_Entebag_Aval.Text;
                        JugArr[8][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[8][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    case "نام انبار":
                    case "کد حساب هزینه":
                        Pnl_Str.BringToFront();

                        JugArr[9][0] = txtStr_Mosavi.Text;
                        JugArr[9][1] = txtStr_Entebag_Aval.Text;
                        JugArr[9][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[9][3] = txtStr_Entebag_Tarkibi.Text;

                        break;
                    // Row 10 receives the three date boxes in Mosavi, Bozorgtar, Kochektar order
                    // for both date labels, matching the restore in the handler.
                    case "تاریخ":
                    case "تاریخ فاکتور":
                        Pnl_Date.BringToFront();

                        JugArr[10][0] = txtDate_Mosavi.Text;
                        JugArr[10][1] = txtDate_Bozorgtar.Text;
                        JugArr[10][2] = txtDate_Kochektar.Text;

                        break;
                }
            }
            catch (Exception Exp) { MsgBox.ShowMessage(0, Exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        // --- ListHajm_Forosh_Ba_Fasl ---
        private void ListHajm_Forosh_Ba_Fasl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a new selection in ListHajm_Forosh_Ba_Fasl with the same
            // save-then-load-then-record sequence, but using Arr_Hajm_Forosh_Ba_Fasl.
            // Old_Item_Selected is the same field the Mogayesei_Forosh handler uses.
            try
            {
                // Returning on no selection keeps Old_Item_Selected unchanged, so the last real
                // item's controls are still saved on the next change.
                if (ListHajm_Forosh_Ba_Fasl.SelectedItem == null)
                    return;

                // The previous item's controls are saved before the switch overwrites them with
                // the new item's stored values, for the same reason as in the other handler.
                Load_Hajm_Forosh_Ba_Fasl_Old_Item_Selected(Old_Item_Selected);

                switch (ListHajm_Forosh_Ba_Fasl.SelectedItem.ToString())
                {
                    // The season entry is the only case here using five radios. rdo1 covers all
                    // seasons and rdo2 to rdo5 cover spring, summer, autumn and winter, restored
                    // from columns 0 to 4 of row 0.
                    case "فصل گزارش":
                        rdo1.Text = "همه فصل ها";
                        rdo2.Text = "فصل بهار";
                        rdo3.Text = "فصل تابستان";
                        rdo4.Text = "فصل پاییز";
                        rdo5.Text = "فصل زمستان";

                        Pnl_Rdo.BringToFront();

                        // Each of the five columns must hold "True", "False" or null, otherwise
                        // Convert.ToBoolean throws and the rest of this restore is skipped by the
                        // catch.
                        rdo1.Checked = Convert.ToBoolean(Arr_Hajm_Forosh_Ba_Fasl[0][0]);
                        rdo2.Checked = Convert.ToBoolean(Arr_Hajm_Forosh_Ba_Fasl[0][1]);
                        rdo3.Checked = Convert.ToBoolean(Arr_Hajm_Forosh_Ba_Fasl[0][2]);
                        rdo4.Checked = Convert.ToBoolean(Arr_Hajm_Forosh_Ba_Fasl[0][3]);
                        rdo5.Checked = Convert.ToBoolean(Arr_Hajm_Forosh_Ba_Fasl[0][4]);

                        break;
                    // String criteria take rows 1 to 9, one row per label with no shared rows.
                    // Each is restored into the four Pnl_Str text boxes in Mosavi, Entebag_Aval,
                    // Entebag_Gesmati, Entebag_Tarkibi order.
                    case "نام مشتری":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = Arr_Hajm_Forosh_Ba_Fasl[1][0];
                        txtStr_Entebag_Aval.Text = Arr_Hajm_Forosh_Ba_Fasl[1][1];
                        txtStr_Entebag_Gesmati.Text = Arr_Hajm_Forosh_Ba_Fasl[1][2];
                        txtStr_Entebag_Tarkibi.Text = Arr_Hajm_Forosh_Ba_Fasl[1][3];

                        break;
                    case "کد مشتری":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = Arr_Hajm_Forosh_Ba_Fasl[2][0];
                        txtStr_Entebag_Aval.Text = Arr_Hajm_Forosh_Ba_Fasl[2][1];
                        txtStr_Entebag_Gesmati.Text = Arr_Hajm_Forosh_Ba_Fasl[2][2];
                        txtStr_Entebag_Tarkibi.Text = Arr_Hajm_Forosh_Ba_Fasl[2][3];

                        break;
                    case "گروه مشتری":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = Arr_Hajm_Forosh_Ba_Fasl[3][0];
                        txtStr_Entebag_Aval.Text = Arr_Hajm_Forosh_Ba_Fasl[3][1];
                        txtStr_Entebag_Gesmati.Text = Arr_Hajm_Forosh_Ba_Fasl[3][2];
                        txtStr_Entebag_Tarkibi.Text = Arr_Hajm_Forosh_Ba_Fasl[3][3];

                        break;
                    case "شماره ثبت/کد ملی مشتری":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = Arr_Hajm_Forosh_Ba_Fasl[4][0];
                        txtStr_Entebag_Aval.Text = Arr_Hajm_Forosh_Ba_Fasl[4][1];
                        txtStr_Entebag_Gesmati.Text = Arr_Hajm_Forosh_Ba_Fasl[4][2];
                        txtStr_Entebag_Tarkibi.Text = Arr_Hajm_Forosh_Ba_Fasl[4][3];

                        break;
                    case "کد اقتصادی مشتری":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = Arr_Hajm_Forosh_Ba_Fasl[5][0];
                        txtStr_Entebag_Aval.Text = Arr_Hajm_Forosh_Ba_Fasl[5][1];
                        txtStr_Entebag_Gesmati.Text = Arr_Hajm_Forosh_Ba_Fasl[5][2];
                        txtStr_Entebag_Tarkibi.Text = Arr_Hajm_Forosh_Ba_Fasl[5][3];

                        break;
                    case "نام کالا":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = Arr_Hajm_Forosh_Ba_Fasl[6][0];
                        txtStr_Entebag_Aval.Text = Arr_Hajm_Forosh_Ba_Fasl[6][1];
                        txtStr_Entebag_Gesmati.Text = Arr_Hajm_Forosh_Ba_Fasl[6][2];
                        txtStr_Entebag_Tarkibi.Text = Arr_Hajm_Forosh_Ba_Fasl[6][3];

                        break;
                    case "کد کالا":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = Arr_Hajm_Forosh_Ba_Fasl[7][0];
                        txtStr_Entebag_Aval.Text = Arr_Hajm_Forosh_Ba_Fasl[7][1];
                        txtStr_Entebag_Gesmati.Text = Arr_Hajm_Forosh_Ba_Fasl[7][2];
                        txtStr_Entebag_Tarkibi.Text = Arr_Hajm_Forosh_Ba_Fasl[7][3];

                        break;
                    case "گروه کالا":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = Arr_Hajm_Forosh_Ba_Fasl[8][0];
                        txtStr_Entebag_Aval.Text = Arr_Hajm_Forosh_Ba_Fasl[8][1];
                        txtStr_Entebag_Gesmati.Text = Arr_Hajm_Forosh_Ba_Fasl[8][2];
                        txtStr_Entebag_Tarkibi.Text = Arr_Hajm_Forosh_Ba_Fasl[8][3];

                        break;
                    // Row 9 is the highest row this handler reads. The array needs at least ten
                    // rows of the lengths used here, or an IndexOutOfRangeException ends up in the
                    // catch.
                    case "نام انبار":
                        Pnl_Str.BringToFront();

                        txtStr_Mosavi.Text = Arr_Hajm_Forosh_Ba_Fasl[9][0];
                        txtStr_Entebag_Aval.Text = Arr_Hajm_Forosh_Ba_Fasl[9][1];
                        txtStr_Entebag_Gesmati.Text = Arr_Hajm_Forosh_Ba_Fasl[9][2];
                        txtStr_Entebag_Tarkibi.Text = Arr_Hajm_Forosh_Ba_Fasl[9][3];

                        break;
                }

                // Recording happens last, so if a load step throws, Old_Item_Selected still names
                // the earlier item. The next change then saves the controls, possibly partly
                // refilled, into that earlier item's row.
                Old_Item_Selected = ListHajm_Forosh_Ba_Fasl.SelectedItem.ToString();
            }
            catch (Exception Exp) { MsgBox.ShowMessage(0, Exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
    }
}
