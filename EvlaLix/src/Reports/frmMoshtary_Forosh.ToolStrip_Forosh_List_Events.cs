/*
 * Event handlers for a report filter form with two lists of filter criteria. Each list shares one
 * set of editor panels: radio, string, number, date and user. On a selection change, the handler
 * first writes the panel contents back into the jagged string array JugArr, under the row of the
 * previously selected item (Old_Item_Selected). It then loads the new item's row into the same
 * controls, brings its panel forward and records the new item. Because the controls are shared,
 * this save-then-load order keeps each criterion's values apart.
 */
using FarsiMessageBox;
using System;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {
        #region "History"
        private void tolBtn_Nemodar_Click(object sender, EventArgs e)
        {
        }
        private void tolBtn_Excell_Click(object sender, EventArgs e)
        {
        }
        private void tolBtn_info_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Closes the form; nothing in JugArr is written back first, so values only reach JugArr
        /// through the list selection handlers.
        /// </summary>
        private void tolBtn_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region "Forosh_Tab"
        /// <summary>
        /// Handles a selection in the ListForosh list. The values shown in the shared panel belong
        /// to Old_Item_Selected, so they are stored before the panel is refilled for the new item.
        /// </summary>
        private void ListForosh_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndexChanged can fire while no item is selected; returning here also
                // keeps the ToString calls below from running on null.
                if (ListForosh.SelectedItem == null) return;

                // This must run before the switch below. Every case there overwrites the shared
                // text boxes or radio buttons, and reversing the order would store the new item's
                // values under the old item's row.
                Load_Forosh_Old_Item_Selected(Old_Item_Selected);

                // Cases are matched on the item's displayed text, so each literal must equal a
                // list entry exactly. Text that matches no case leaves the controls and visible
                // panel as the save step left them, but Old_Item_Selected is still updated below.
                switch (ListForosh.SelectedItem.ToString())
                {
                    #region "----------------------------------------------radio------------------------------------------"
                    // Radio rows hold three strings. Convert.ToBoolean turns "True" or "False"
                    // back into a bool, and a null string gives false. Any other text throws a
                    // FormatException, which the catch below reports.
                    case "نوع فروش":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "داخلی";
                        rdo2.Text = "خارجی";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;
                        // Setting Checked to true on a radio button clears its siblings in the
                        // same container. With stored values False, True, False, only rdo2 ends up
                        // checked.
                        rdo1.Checked = Convert.ToBoolean(JugArr[0][0]);
                        rdo2.Checked = Convert.ToBoolean(JugArr[0][1]);
                        rdo3.Checked = Convert.ToBoolean(JugArr[0][2]);
                        break;
                    #endregion

                    #region "----------------------------------------------string------------------------------------------"
                    // String rows hold four values in a fixed order: index 0 for txtStr_Mosavi, 1
                    // for txtStr_Entebag_Aval, 2 for txtStr_Entebag_Gesmati, 3 for
                    // txtStr_Entebag_Tarkibi. The save method uses the same order, so values
                    // return to the box they came from.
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
                    // Two labels map to row 6 here, so picking either one shows and edits the same
                    // four stored strings. Rows 7, 8, 9 and 20 are shared in the same way.
                    case "استان مشتری":
                    case "نام کالا":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[6][0];
                        txtStr_Entebag_Aval.Text = JugArr[6][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[6][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[6][3];
                        break;
                    case "شهر مشتری":
                    case "کد کالا":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[7][0];
                        txtStr_Entebag_Aval.Text = JugArr[7][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[7][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[7][3];
                        break;
                    case "نام بازاریاب":
                    case "گروه کالا":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[8][0];
                        txtStr_Entebag_Aval.Text = JugArr[8][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[8][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[8][3];
                        break;
                    case "شرح":
                    case "نام انبار":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[9][0];
                        txtStr_Entebag_Aval.Text = JugArr[9][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[9][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[9][3];
                        break;
                    #endregion

                    #region "----------------------------------------------Number------------------------------------------"
                    // Number rows hold three values: index 0 for txtNumber_Mosavi, 1 for
                    // txtNumber_Bozorgtar, 2 for txtNumber_Kochektar. The text is copied as-is, so
                    // anything typed round-trips unparsed.
                    case "شماره رسید انبار":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[10][0];
                        txtNumber_Bozorgtar.Text = JugArr[10][1];
                        txtNumber_Kochektar.Text = JugArr[10][2];
                        break;
                    case "شماره سفارش":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[11][0];
                        txtNumber_Bozorgtar.Text = JugArr[11][1];
                        txtNumber_Kochektar.Text = JugArr[11][2];
                        break;
                    case "تخفیف نقدی":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[12][0];
                        txtNumber_Bozorgtar.Text = JugArr[12][1];
                        txtNumber_Kochektar.Text = JugArr[12][2];
                        break;
                    case "تخفیف کلی":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[13][0];
                        txtNumber_Bozorgtar.Text = JugArr[13][1];
                        txtNumber_Kochektar.Text = JugArr[13][2];
                        break;
                    case "مالیات":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[14][0];
                        txtNumber_Bozorgtar.Text = JugArr[14][1];
                        txtNumber_Kochektar.Text = JugArr[14][2];
                        break;
                    case "عوارض":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[15][0];
                        txtNumber_Bozorgtar.Text = JugArr[15][1];
                        txtNumber_Kochektar.Text = JugArr[15][2];
                        break;
                    case "هزینه":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[16][0];
                        txtNumber_Bozorgtar.Text = JugArr[16][1];
                        txtNumber_Kochektar.Text = JugArr[16][2];
                        break;
                    case "مبلغ":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[17][0];
                        txtNumber_Bozorgtar.Text = JugArr[17][1];
                        txtNumber_Kochektar.Text = JugArr[17][2];
                        break;
                    case "باقیمانده":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[18][0];
                        txtNumber_Bozorgtar.Text = JugArr[18][1];
                        txtNumber_Kochektar.Text = JugArr[18][2];
                        break;
                    case "شماره فاکتور":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[19][0];
                        txtNumber_Bozorgtar.Text = JugArr[19][1];
                        txtNumber_Kochektar.Text = JugArr[19][2];
                        break;
                    case "شماره سند حسابداری":
                    case "عطف سند حسابداری":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[20][0];
                        txtNumber_Bozorgtar.Text = JugArr[20][1];
                        txtNumber_Kochektar.Text = JugArr[20][2];
                        break;
                    #endregion

                    #region "----------------------------------------------Date------------------------------------------"
                    // Date rows 21 and 22 follow the same three-slot layout as the number rows.
                    // Here the panel is brought forward after the boxes are filled, which changes
                    // nothing in what is stored.
                    case "تاریخ فاکتور":
                        txtDate_Mosavi.Text = JugArr[21][0];
                        txtDate_Bozorgtar.Text = JugArr[21][1];
                        txtDate_Kochektar.Text = JugArr[21][2];
                        Pnl_Date.BringToFront();
                        break;
                    case "تاریخ ثبت فاکتور":
                        txtDate_Mosavi.Text = JugArr[22][0];
                        txtDate_Bozorgtar.Text = JugArr[22][1];
                        txtDate_Kochektar.Text = JugArr[22][2];
                        Pnl_Date.BringToFront();
                        break;
                    #endregion

                    #region "----------------------------------------------Kontrol------------------------------------------"
                    // Rows 23 and 24 reuse Pnl_Rdo with different captions. The captions are
                    // rewritten on every visit because the same radio buttons also serve rows 0
                    // and 26.
                    case "فاکتور های کنترل شده/نشده":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "کنترل شده";
                        rdo2.Text = "کنترل نشده";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;
                        rdo1.Checked = Convert.ToBoolean(JugArr[23][0]);
                        rdo2.Checked = Convert.ToBoolean(JugArr[23][1]);
                        rdo3.Checked = Convert.ToBoolean(JugArr[23][2]);
                        break;
                    case "هزینه سرشکن شده/نشده":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "سرشکن شده";
                        rdo2.Text = "سرشکن نشده";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;
                        rdo5.Visible = false;
                        rdo1.Checked = Convert.ToBoolean(JugArr[24][0]);
                        rdo2.Checked = Convert.ToBoolean(JugArr[24][1]);
                        rdo3.Checked = Convert.ToBoolean(JugArr[24][2]);
                        break;
                    #endregion

                    #region "----------------------------------------------User------------------------------------------"
                    // The user row keeps two strings. Index 0 is the chkUser state as "True" or
                    // "False"; index 1 is the cmbUser selected value as text.
                    case "صادر کننده":
                        chkUser.Checked = Convert.ToBoolean(JugArr[25][0]);

                        cmbUser.SelectedValue = int.Parse(JugArr[25][1]);

                        Pnl_User.BringToFront();
                        break;
                    #endregion

                    #region "----------------------------------------------Order------------------------------------------"
                    // Row 26 stores which of the three ordering radio buttons was checked, as
                    // three bool strings in the same order as the captions.
                    case "مرتب سازی":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "بدون مرنب سازی";
                        rdo2.Text = "با شماره";
                        rdo3.Text = "با تاریخ";
                        rdo4.Visible = false;
                        rdo5.Visible = false;
                        rdo1.Checked = Convert.ToBoolean(JugArr[26][0]);
                        rdo2.Checked = Convert.ToBoolean(JugArr[26][1]);
                        rdo3.Checked = Convert.ToBoolean(JugArr[26][2]);
                        break;
                        #endregion
                }

                // This is reached only when the load succeeds. After an exception,
                // Old_Item_Selected keeps the earlier item, and the next selection change saves
                // the panel under that earlier row.
                Old_Item_Selected = ListForosh.SelectedItem.ToString();
            }
            catch (Exception ex)
            { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// Copies the current panel controls into the JugArr row of the item passed in, mirroring
        /// the ListForosh cases with identical row and slot indexes. A row number changed in one
        /// switch but not the other would save values to one row and read them from another. The
        /// method has its own catch, so a failed save is reported and the caller still goes on to
        /// load the new item.
        /// </summary>
        private void Load_Forosh_Old_Item_Selected(string Old_Item_Selected1)
        {
            try
            {
                // On the first selection Old_Item_Selected may hold no list text. A null or
                // unmatched string falls through every case, so nothing is saved.
                switch (Old_Item_Selected1)
                {
                    #region "----------------------------------------------radio------------------------------------------"
                    case "نوع فروش":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "داخلی";
                        rdo2.Text = "خارجی";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;
                        // bool.ToString yields "True" or "False", which is exactly what
                        // Convert.ToBoolean reads back in the load handler.
                        JugArr[0][0] = rdo1.Checked.ToString();
                        JugArr[0][1] = rdo2.Checked.ToString();
                        JugArr[0][2] = rdo3.Checked.ToString();
                        break;
                    #endregion

                    #region "----------------------------------------------string------------------------------------------"
                    // BringToFront and the caption changes in these cases only affect what is
                    // shown. The caller switches panels and captions again for the new item right
                    // after this returns.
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
                    // Both labels write row 6, so leaving either one overwrites the values last
                    // stored for the other.
                    case "استان مشتری":
                    case "نام کالا":
                        Pnl_Str.BringToFront();
                        JugArr[6][0] = txtStr_Mosavi.Text;
                        JugArr[6][1] = txtStr_Entebag_Aval.Text;
                        JugArr[6][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[6][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "شهر مشتری":
                    case "کد کالا":
                        Pnl_Str.BringToFront();
                        JugArr[7][0] = txtStr_Mosavi.Text;
                        JugArr[7][1] = txtStr_Entebag_Aval.Text;
                        JugArr[7][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[7][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "نام بازاریاب":
                    case "گروه کالا":
                        Pnl_Str.BringToFront();
                        JugArr[8][0] = txtStr_Mosavi.Text;
                        JugArr[8][1] = txtStr_Entebag_Aval.Text;
                        JugArr[8][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[8][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "شرح":
                    case "نام انبار":
                        Pnl_Str.BringToFront();
                        JugArr[9][0] = txtStr_Mosavi.Text;
                        JugArr[9][1] = txtStr_Entebag_Aval.Text;
                        JugArr[9][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[9][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    #endregion

                    #region "----------------------------------------------Number------------------------------------------"
                    // No number check is made here; whatever text the boxes hold is stored and
                    // later restored unchanged.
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
                    case "باقیمانده":
                        Pnl_Number.BringToFront();
                        JugArr[18][0] = txtNumber_Mosavi.Text;
                        JugArr[18][1] = txtNumber_Bozorgtar.Text;
                        JugArr[18][2] = txtNumber_Kochektar.Text;
                        break;
                    case "شماره فاکتور":
                        Pnl_Number.BringToFront();
                        JugArr[19][0] = txtNumber_Mosavi.Text;
                        JugArr[19][1] = txtNumber_Bozorgtar.Text;
                        JugArr[19][2] = txtNumber_Kochektar.Text;
                        break;
                    case "شماره سند حسابداری":
                    case "عطف سند حسابداری":
                        Pnl_Number.BringToFront();
                        JugArr[20][0] = txtNumber_Mosavi.Text;
                        JugArr[20][1] = txtNumber_Bozorgtar.Text;
                        JugArr[20][2] = txtNumber_Kochektar.Text;
                        break;
                    #endregion

                    #region "----------------------------------------------Date------------------------------------------"
                    // Date rows 21 and 22 take the three date boxes in the order Mosavi,
                    // Bozorgtar, Kochektar, matching the load cases.
                    case "تاریخ فاکتور":
                        Pnl_Date.BringToFront();
                        JugArr[21][0] = txtDate_Mosavi.Text;
                        JugArr[21][1] = txtDate_Bozorgtar.Text;
                        JugArr[21][2] = txtDate_Kochektar.Text;
                        break;
                    case "تاریخ ثبت فاکتور":
                        Pnl_Date.BringToFront();
                        JugArr[22][0] = txtDate_Mosavi.Text;
                        JugArr[22][1] = txtDate_Bozorgtar.Text;
                        JugArr[22][2] = txtDate_Kochektar.Text;
                        break;
                    #endregion

                    #region "----------------------------------------------Kontrol------------------------------------------"
                    // Captions are set before the Checked states are read. Only the three Checked
                    // values are stored, so the captions never reach JugArr.
                    case "فاکتور های کنترل شده/نشده":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "کنترل شده";
                        rdo2.Text = "کنترل نشده";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;
                        JugArr[23][0] = rdo1.Checked.ToString();
                        JugArr[23][1] = rdo2.Checked.ToString();
                        JugArr[23][2] = rdo3.Checked.ToString();
                        break;
                    case "هزینه سرشکن شده/نشده":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "سرشکن شده";
                        rdo2.Text = "سرشکن نشده";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;
                        rdo5.Visible = false;
                        JugArr[24][0] = rdo1.Checked.ToString();
                        JugArr[24][1] = rdo2.Checked.ToString();
                        JugArr[24][2] = rdo3.Checked.ToString();
                        break;
                    #endregion

                    #region "----------------------------------------------User------------------------------------------"
                    // Stores the checkbox state and the combo's selected value as text, in slots 0
                    // and 1 of row 25.
                    case "صادر کننده":
                        Pnl_User.BringToFront();
                        JugArr[25][0] = chkUser.Checked.ToString();
                        // When cmbUser has no selection, SelectedValue is null and this call
                        // throws. Slot 0 is already written, slot 1 keeps its previous value, and
                        // the catch shows the message.
                        JugArr[25][1] = cmbUser.SelectedValue.ToString();
                        break;
                    #endregion

                    #region "----------------------------------------------Order------------------------------------------"
                    // Row 26 captures the ordering choice from the same three radio buttons used
                    // for rows 0, 23 and 24.
                    case "مرتب سازی":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "بدون مرنب سازی";
                        rdo2.Text = "با شماره";
                        rdo3.Text = "با تاریخ";
                        rdo4.Visible = false;
                        rdo5.Visible = false;
                        JugArr[26][0] = rdo1.Checked.ToString();
                        JugArr[26][1] = rdo2.Checked.ToString();
                        JugArr[26][2] = rdo3.Checked.ToString();
                        break;
                        #endregion
                }
            }
            catch (Exception ex)
            { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        #endregion

        #region "Pish_Forosh_Tab"
        /// <summary>
        /// Handles a selection in the ListPForosh list with the same save-then-load pattern, but a
        /// different row layout. Here each label has its own row: invoice number is row 18, the two
        /// dates are 19 and 20, the radio filters are 21 to 23, and the user filter is 24.
        /// </summary>
        private void ListPForosh_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ListPForosh.SelectedItem == null) return;
                // Only these four Type_Call_This_Page values let the handler continue. For any
                // other value it returns before saving or loading, and Old_Item_Selected is left
                // unchanged.
                if (Type_Call_This_Page != "Pish_Factor_Forosh_A4_1" &&
                        Type_Call_This_Page != "Pish_Factor_Forosh_A5_1" &&
                        Type_Call_This_Page != "Factor_TForosh_A4_11" &&
                        Type_Call_This_Page != "Factor_TForosh_A5_1")
                    return;

                // Runs with the previous item before any control below is overwritten. Its row
                // numbers have to match this list's layout, not the ListForosh one.
                Load_PForosh_Old_Item_Selected(Old_Item_Selected);
                
                // Matched on displayed text as in the sales list. A label that matches no case
                // leaves the panels as they are, and it still becomes Old_Item_Selected.
                switch (ListPForosh.SelectedItem.ToString())
                {
                    #region "----------------------------------------------radio------------------------------------------"
                    case "نوع فروش":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "داخلی";
                        rdo2.Text = "خارجی";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;
                        rdo1.Checked = Convert.ToBoolean(JugArr[0][0]);
                        rdo2.Checked = Convert.ToBoolean(JugArr[0][1]);
                        rdo3.Checked = Convert.ToBoolean(JugArr[0][2]);
                        break;
                    #endregion

                    #region "----------------------------------------------string------------------------------------------"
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
                    case "استان مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[6][0];
                        txtStr_Entebag_Aval.Text = JugArr[6][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[6][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[6][3];
                        break;
                    case "شهر مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[7][0];
                        txtStr_Entebag_Aval.Text = JugArr[7][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[7][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[7][3];
                        break;
                    case "نام بازاریاب":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[8][0];
                        txtStr_Entebag_Aval.Text = JugArr[8][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[8][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[8][3];
                        break;
                    // This label is only in this list and reads row 9, the row the sales list
                    // shares between two other labels.
                    case "شرح فاکتور":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[9][0];
                        txtStr_Entebag_Aval.Text = JugArr[9][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[9][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[9][3];
                        break;
                    #endregion

                    #region "----------------------------------------------Number------------------------------------------"
                    case "شماره رسید انبار":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[10][0];
                        txtNumber_Bozorgtar.Text = JugArr[10][1];
                        txtNumber_Kochektar.Text = JugArr[10][2];
                        break;
                    case "شماره سفارش":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[11][0];
                        txtNumber_Bozorgtar.Text = JugArr[11][1];
                        txtNumber_Kochektar.Text = JugArr[11][2];
                        break;
                    case "تخفیف نقدی":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[12][0];
                        txtNumber_Bozorgtar.Text = JugArr[12][1];
                        txtNumber_Kochektar.Text = JugArr[12][2];
                        break;
                    case "تخفیف کلی":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[13][0];
                        txtNumber_Bozorgtar.Text = JugArr[13][1];
                        txtNumber_Kochektar.Text = JugArr[13][2];
                        break;
                    case "مالیات":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[14][0];
                        txtNumber_Bozorgtar.Text = JugArr[14][1];
                        txtNumber_Kochektar.Text = JugArr[14][2];
                        break;
                    case "عوارض":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[15][0];
                        txtNumber_Bozorgtar.Text = JugArr[15][1];
                        txtNumber_Kochektar.Text = JugArr[15][2];
                        break;
                    case "هزینه":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[16][0];
                        txtNumber_Bozorgtar.Text = JugArr[16][1];
                        txtNumber_Kochektar.Text = JugArr[16][2];
                        break;
                    case "مبلغ":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[17][0];
                        txtNumber_Bozorgtar.Text = JugArr[17][1];
                        txtNumber_Kochektar.Text = JugArr[17][2];
                        break;
                    // In this list the invoice number reads row 18, which the sales list uses for
                    // a different number field, so a JugArr filled for one list does not line up
                    // with the other.
                    case "شماره فاکتور":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[18][0];
                        txtNumber_Bozorgtar.Text = JugArr[18][1];
                        txtNumber_Kochektar.Text = JugArr[18][2];
                        break;
                    #endregion

                    #region "----------------------------------------------Date------------------------------------------"
                    // Dates use rows 19 and 20 here, against 21 and 22 in the sales list.
                    case "تاریخ فاکتور":
                        Pnl_Date.BringToFront();
                        txtDate_Mosavi.Text = JugArr[19][0];
                        txtDate_Bozorgtar.Text = JugArr[19][1];
                        txtDate_Kochektar.Text = JugArr[19][2];
                        break;
                    case "تاریخ ثبت فاکتور":
                        Pnl_Date.BringToFront();
                        txtDate_Mosavi.Text = JugArr[20][0];
                        txtDate_Bozorgtar.Text = JugArr[20][1];
                        txtDate_Kochektar.Text = JugArr[20][2];
                        break;
                    #endregion

                    #region "----------------------------------------------Kontrol------------------------------------------"
                    // The control-status radio filter reads row 21 here; Convert.ToBoolean rejects
                    // anything other than a bool string or null.
                    case "فاکتور های کنترل شده/نشده":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "کنترل شده";
                        rdo2.Text = "کنترل نشده";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;
                        rdo1.Checked = Convert.ToBoolean(JugArr[21][0]);
                        rdo2.Checked = Convert.ToBoolean(JugArr[21][1]);
                        rdo3.Checked = Convert.ToBoolean(JugArr[21][2]);
                        break;
                    // Unlike the sales list version, this case leaves rdo5's visibility as it was.
                    case "هزینه سرشکن شده/نشده":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "سرشکن شده";
                        rdo2.Text = "سرشکن نشده";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;
                        rdo1.Checked = Convert.ToBoolean(JugArr[22][0]);
                        rdo2.Checked = Convert.ToBoolean(JugArr[22][1]);
                        rdo3.Checked = Convert.ToBoolean(JugArr[22][2]);
                        break;
                    #endregion

                    #region "----------------------------------------------Change_In_Factor------------------------------------------"
                    // Row 23 holds the three states of the converted-or-not filter, set through
                    // the same shared radio buttons.
                    case "به فاکتور فروش تبدیل شده/نشده":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "تبدیل شده";
                        rdo2.Text = "تبدیل نشده";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;
                        rdo1.Checked = Convert.ToBoolean(JugArr[23][0]);
                        rdo2.Checked = Convert.ToBoolean(JugArr[23][1]);
                        rdo3.Checked = Convert.ToBoolean(JugArr[23][2]);
                        break;
                    #endregion

                    #region "----------------------------------------------User------------------------------------------"
                    // The user filter sits in row 24 for this list. int.Parse on slot 1 throws for
                    // null or non-numeric text, and the catch shows the message.
                    case "صادر کننده":
                        chkUser.Checked = Convert.ToBoolean(JugArr[24][0]);
                        cmbUser.SelectedValue = int.Parse(JugArr[24][1]);
                        Pnl_User.BringToFront();
                        break;
                        #endregion
                }

                // Reached only when the load succeeds, so after an exception the next change saves
                // the panel under the item recorded before it.
                Old_Item_Selected = ListPForosh.SelectedItem.ToString();
            }
            catch (Exception ex)
            { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        #endregion
    }
}
