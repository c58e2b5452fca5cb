/*
 * Keeps a separate set of filter values for each criterion in two report-criteria lists, even
 * though many criteria share a small set of editor panels for text, numbers, dates, radio choices
 * and the issuing user. Each list's SelectedIndexChanged handler first calls its save helper with
 * Old_Item_Selected, the criterion that was showing before. The helper copies the visible controls
 * into that criterion's row of the jagged string array JugArr. The handler then reads the newly
 * selected criterion's row back into the same controls, brings that panel to the front, and
 * records the new item in Old_Item_Selected. The purchase list uses JugArr rows 0 to 26 and the
 * warehouse list uses rows 0 to 9, with different kinds of value at the same row index; check
 * states are stored as bool.ToString text and the user combo as its SelectedValue text. Each of
 * the four methods shows any exception in a message box instead of letting it leave the method.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace EvlaLix.Reports
{
    public partial class frmTaminKonandegan_Anbar : Form
    {
        #region _(رویدادها -> کنترل ها)

        #region _(ListKharid_SelectedIndexChanged)

        /// <summary>
        /// Example of one cycle. With "نام تامین کننده" showing and text typed into the four
        /// Pnl_Str boxes, picking "مالیات" stores those four strings in JugArr[1][0..3], then loads
        /// JugArr[13][0..2] into the three Pnl_Number boxes and shows Pnl_Number. Old_Item_Selected
        /// becomes "مالیات". Picking "نام تامین کننده" again saves the number boxes into row 13 and
        /// puts the row 1 strings back.
        /// </summary>
        private void ListKharid_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An exception in the load switch below lands in the catch, so Old_Item_Selected is
            // not updated for that selection. The save helper catches its own exceptions.
            try
            {
                // When the event fires with no item selected, nothing is saved or loaded, and
                // Old_Item_Selected keeps the last criterion.
                if (ListKharid.SelectedItem == null) return;
                // In the seven page modes listed here the whole cycle is skipped. No panel is
                // saved or refilled and Old_Item_Selected is not moved, so the controls keep
                // whatever they show while the list selection changes.
                if (!(Type_Call_This_Page == "Top_Low_Kharid" || Type_Call_This_Page == "Top_Low_Tamin" ||
                    Type_Call_This_Page == "Haz_Factors" || Type_Call_This_Page == "RAnbar_A5" ||
                    Type_Call_This_Page == "RAnbar_A4" || Type_Call_This_Page == "HAnbar_A5" ||
                    Type_Call_This_Page == "HAnbar_A4"))
                {
                    // Saving must happen before the load switch. Criteria of one kind share the
                    // same text boxes, number boxes or radio buttons, so loading the new row first
                    // would overwrite the previous criterion's input before it could be stored. If
                    // Old_Item_Selected matches none of the labels, the helper writes nothing.
                    Load_Kharid_Old_Item_Selected(Old_Item_Selected);

                    // The item text chooses both the panel and the JugArr row. A label with no
                    // case here changes no panel, yet it is still recorded as Old_Item_Selected
                    // below.
                    switch (ListKharid.SelectedItem.ToString())
                    {
                        // The radio panel is reused by several criteria, so its three captions are
                        // rewritten on every load and rdo4 is hidden. Each stored slot must be
                        // text Convert.ToBoolean accepts, such as the "True" or "False" written by
                        // the save helper; other text throws a FormatException that goes to the
                        // catch.
                        case "نوع خرید":
                            Pnl_Rdo.BringToFront();
                            rdo1.Text = @"داخلی";
                            rdo2.Text = @"وارداتی";
                            rdo3.Text = @"همه";
                            rdo4.Visible = false;
                            // Assigning Checked to rdo1, rdo2 and rdo3 in turn restores the saved
                            // choice. A row saved as "False", "True", "False" brings rdo2 back as
                            // the checked button.
                            rdo1.Checked = Convert.ToBoolean(JugArr[0][0]);
                            rdo2.Checked = Convert.ToBoolean(JugArr[0][1]);
                            rdo3.Checked = Convert.ToBoolean(JugArr[0][2]);
                            break;

                        // Text criteria use the four Pnl_Str boxes. Each criterion keeps four
                        // strings in slots 0 to 3 of its own row: row 1 here and rows 2 to 5 in
                        // the cases below.
                        case "نام تامین کننده":
                            Pnl_Str.BringToFront();
                            // Loading overwrites all four boxes, so text left over from the
                            // previous criterion never shows under this one.
                            txtStr_Mosavi.Text = JugArr[1][0];
                            txtStr_Entebag_Aval.Text = JugArr[1][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[1][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[1][3];
                            break;
                        case "کد تامین کننده":
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[2][0];
                            txtStr_Entebag_Aval.Text = JugArr[2][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[2][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[2][3];
                            break;
                        case "گروه تامین کننده":
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[3][0];
                            txtStr_Entebag_Aval.Text = JugArr[3][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[3][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[3][3];
                            break;
                        case "شماره ثبت/کد ملی تامین کننده":
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[4][0];
                            txtStr_Entebag_Aval.Text = JugArr[4][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[4][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[4][3];
                            break;
                        case "کد اقتصادی تامین کننده":
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[5][0];
                            txtStr_Entebag_Aval.Text = JugArr[5][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[5][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[5][3];
                            break;
                        // These two labels read the same row 6, so values saved under one appear
                        // again under the other. Rows 7, 8, 9 and 19 below are shared the same way
                        // by two labels each.
                        case "استان تامین کننده":
                        case "نام کالا":
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[6][0];
                            txtStr_Entebag_Aval.Text = JugArr[6][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[6][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[6][3];
                            break;
                        // Row 7 is read for both labels, matching the pairing in
                        // Load_Kharid_Old_Item_Selected.
                        case "شهر تامین کننده":
                        case "کد کالا":
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[7][0];
                            txtStr_Entebag_Aval.Text = JugArr[7][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[7][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[7][3];
                            break;
                        // Row 8 is read for both labels.
                        case "شرح":
                        case "گروه کالا":
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[8][0];
                            txtStr_Entebag_Aval.Text = JugArr[8][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[8][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[8][3];
                            break;
                        // Number criteria use the three Pnl_Number boxes and read slots 0 to 2 of
                        // their row. These two labels share row 9.
                        case "شماره رسید انبار":
                        case "نام انبار":
                            // The panel is raised before its boxes are filled. The order only
                            // matters visually, because the values come from JugArr and not from
                            // the controls.
                            Pnl_Number.BringToFront();
                            txtNumber_Mosavi.Text = JugArr[9][0];
                            txtNumber_Bozorgtar.Text = JugArr[9][1];
                            txtNumber_Kochektar.Text = JugArr[9][2];
                            break;
                        case "شماره سفارش":
                            Pnl_Number.BringToFront();
                            txtNumber_Mosavi.Text = JugArr[10][0];
                            txtNumber_Bozorgtar.Text = JugArr[10][1];
                            txtNumber_Kochektar.Text = JugArr[10][2];
                            break;
                        case "تخفیف نقدی":
                            Pnl_Number.BringToFront();
                            txtNumber_Mosavi.Text = JugArr[11][0];
                            txtNumber_Bozorgtar.Text = JugArr[11][1];
                            txtNumber_Kochektar.Text = JugArr[11][2];
                            break;
                        case "تخفیف کلی":
                            Pnl_Number.BringToFront();
                            txtNumber_Mosavi.Text = JugArr[12][0];
                            txtNumber_Bozorgtar.Text = JugArr[12][1];
                            txtNumber_Kochektar.Text = JugArr[12][2];
                            break;
                        case "مالیات":
                            Pnl_Number.BringToFront();
                            txtNumber_Mosavi.Text = JugArr[13][0];
                            txtNumber_Bozorgtar.Text = JugArr[13][1];
                            txtNumber_Kochektar.Text = JugArr[13][2];
                            break;
                        case "عوارض":
                            Pnl_Number.BringToFront();
                            txtNumber_Mosavi.Text = JugArr[14][0];
                            txtNumber_Bozorgtar.Text = JugArr[14][1];
                            txtNumber_Kochektar.Text = JugArr[14][2];
                            break;
                        case "هزینه":
                            Pnl_Number.BringToFront();
                            txtNumber_Mosavi.Text = JugArr[15][0];
                            txtNumber_Bozorgtar.Text = JugArr[15][1];
                            txtNumber_Kochektar.Text = JugArr[15][2];
                            break;
                        case "مبلغ":
                            Pnl_Number.BringToFront();
                            txtNumber_Mosavi.Text = JugArr[16][0];
                            txtNumber_Bozorgtar.Text = JugArr[16][1];
                            txtNumber_Kochektar.Text = JugArr[16][2];
                            break;
                        case "باقیمانده":
                            Pnl_Number.BringToFront();
                            txtNumber_Mosavi.Text = JugArr[17][0];
                            txtNumber_Bozorgtar.Text = JugArr[17][1];
                            txtNumber_Kochektar.Text = JugArr[17][2];
                            break;
                        case "شماره فاکتور":
                            Pnl_Number.BringToFront();
                            txtNumber_Mosavi.Text = JugArr[18][0];
                            txtNumber_Bozorgtar.Text = JugArr[18][1];
                            txtNumber_Kochektar.Text = JugArr[18][2];
                            break;
                        // Both accounting-document labels read row 19, so they show the same three
                        // numbers.
                        case "شماره سند حسابداری":
                        case "عطف سند حسابداری":
                            Pnl_Number.BringToFront();
                            txtNumber_Mosavi.Text = JugArr[19][0];
                            txtNumber_Bozorgtar.Text = JugArr[19][1];
                            txtNumber_Kochektar.Text = JugArr[19][2];
                            break;
                        // Date criteria fill the three Pnl_Date boxes before raising the panel.
                        // Rows 20 and 21 each hold three date strings exactly as typed.
                        case "تاریخ فاکتور":
                            txtDate_Mosavi.Text = JugArr[20][0];
                            txtDate_Bozorgtar.Text = JugArr[20][1];
                            txtDate_Kochektar.Text = JugArr[20][2];
                            Pnl_Date.BringToFront();
                            break;
                        case "تاریخ ثبت فاکتور":
                            txtDate_Mosavi.Text = JugArr[21][0];
                            txtDate_Bozorgtar.Text = JugArr[21][1];
                            txtDate_Kochektar.Text = JugArr[21][2];
                            Pnl_Date.BringToFront();
                            break;
                        // Same radio layout as the first case with different captions. Rows 22, 23
                        // and 24 each keep three boolean strings.
                        case "فاکتور های کنترل شده/نشده":
                            Pnl_Rdo.BringToFront();
                            rdo1.Text = @"کنترل شده";
                            rdo2.Text = @"کنترل نشده";
                            rdo3.Text = @"همه";
                            rdo4.Visible = false;
                            rdo1.Checked = Convert.ToBoolean(JugArr[22][0]);
                            rdo2.Checked = Convert.ToBoolean(JugArr[22][1]);
                            rdo3.Checked = Convert.ToBoolean(JugArr[22][2]);
                            break;
                        // Row 23 is read into the same three radio buttons. The captions are set
                        // before the states so the visible text matches the loaded choice.
                        case "هزینه سرشکن شده/نشده":
                            Pnl_Rdo.BringToFront();
                            rdo1.Text = @"سرشکن شده";
                            rdo2.Text = @"سرشکن نشده";
                            rdo3.Text = @"همه";
                            rdo4.Visible = false;
                            rdo1.Checked = Convert.ToBoolean(JugArr[23][0]);
                            rdo2.Checked = Convert.ToBoolean(JugArr[23][1]);
                            rdo3.Checked = Convert.ToBoolean(JugArr[23][2]);
                            break;
                        // Row 24 follows the same three-button pattern as rows 0, 22 and 23.
                        case "به فاکتور خرید تبدیل شده/نشده":
                            Pnl_Rdo.BringToFront();
                            rdo1.Text = @"تبدیل شده";
                            rdo2.Text = @"تبدیل نشده";
                            rdo3.Text = @"همه";
                            rdo4.Visible = false;
                            rdo1.Checked = Convert.ToBoolean(JugArr[24][0]);
                            rdo2.Checked = Convert.ToBoolean(JugArr[24][1]);
                            rdo3.Checked = Convert.ToBoolean(JugArr[24][2]);
                            break;
                        // The user criterion keeps two strings in row 25: the check box state in
                        // slot 0 and the combo's SelectedValue text in slot 1.
                        case "صادر کننده":
                            chkUser.Checked = Convert.ToBoolean(JugArr[25][0]);
                            // int.Parse needs slot 1 to hold an integer string. Null, empty or
                            // non-numeric text throws, and the catch shows the message. The
                            // previous criterion has already been saved by then, but
                            // Old_Item_Selected still names it.
                            cmbUser.SelectedValue = int.Parse(JugArr[25][1]);
                            Pnl_User.BringToFront();
                            break;
                        // The ordering criterion reuses the radio panel with three captions and
                        // stores its choice in row 26.
                        case "مرتب سازی":
                            Pnl_Rdo.BringToFront();
                            rdo1.Text = @"بدون مرنب سازی";
                            rdo2.Text = @"با شماره";
                            rdo3.Text = @"با تاریخ";
                            rdo4.Visible = false;
                            rdo1.Checked = Convert.ToBoolean(JugArr[26][0]);
                            rdo2.Checked = Convert.ToBoolean(JugArr[26][1]);
                            rdo3.Checked = Convert.ToBoolean(JugArr[26][2]);
                            break;
                    }

                    // This is set only after the load switch finishes without an exception. The
                    // next selection change then saves the visible controls under this criterion's
                    // row.
                    Old_Item_Selected = ListKharid.SelectedItem.ToString();
                }
            }
            catch (Exception exception)
            {
                // Shows the exception text in a right-aligned dialog with one OK button, and the
                // handler then returns normally.
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Saves the controls for the criterion named by Old_Item_Selected1 into its JugArr row,
        /// using the same label-to-row mapping as the load switch in
        /// ListKharid_SelectedIndexChanged. A row index or label changed in only one of the two
        /// switches would save and load a criterion from different rows. The page-mode check is
        /// made by the caller, not here.
        /// </summary>
        private void Load_Kharid_Old_Item_Selected(string Old_Item_Selected1)
        {
            // Exceptions are reported and swallowed here, so the caller goes on to load the new
            // criterion even if saving stopped part way through a row.
            try
            {
                // A null or unlisted label matches no case, and nothing is written.
                switch (Old_Item_Selected1)
                {
                    // Raising the panel and resetting captions here has no lasting effect when the
                    // new criterion uses another panel, because the caller raises that panel
                    // afterwards. The three Checked states are read after the captions are set, so
                    // only the states reach JugArr.
                    case "نوع خرید":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = @"داخلی";
                        rdo2.Text = @"وارداتی";
                        rdo3.Text = @"همه";
                        rdo4.Visible = false;
                        // bool.ToString writes "True" or "False", the exact form Convert.ToBoolean
                        // reads back on load.
                        JugArr[0][0] = rdo1.Checked.ToString();
                        JugArr[0][1] = rdo2.Checked.ToString();
                        JugArr[0][2] = rdo3.Checked.ToString();
                        break;
                    // Four text slots are written from the Pnl_Str boxes, matching the four read
                    // on load for row 1; rows 2 to 5 below follow the same pattern.
                    case "نام تامین کننده":
                        Pnl_Str.BringToFront();
                        JugArr[1][0] = txtStr_Mosavi.Text;
                        JugArr[1][1] = txtStr_Entebag_Aval.Text;
                        JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "کد تامین کننده":
                        Pnl_Str.BringToFront();
                        JugArr[2][0] = txtStr_Mosavi.Text;
                        JugArr[2][1] = txtStr_Entebag_Aval.Text;
                        JugArr[2][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[2][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "گروه تامین کننده":
                        Pnl_Str.BringToFront();
                        JugArr[3][0] = txtStr_Mosavi.Text;
                        JugArr[3][1] = txtStr_Entebag_Aval.Text;
                        JugArr[3][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[3][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "شماره ثبت/کد ملی تامین کننده":
                        Pnl_Str.BringToFront();
                        JugArr[4][0] = txtStr_Mosavi.Text;
                        JugArr[4][1] = txtStr_Entebag_Aval.Text;
                        JugArr[4][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[4][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "کد اقتصادی تامین کننده":
                        Pnl_Str.BringToFront();
                        JugArr[5][0] = txtStr_Mosavi.Text;
                        JugArr[5][1] = txtStr_Entebag_Aval.Text;
                        JugArr[5][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[5][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    // Whichever of these two labels is left last decides the contents of row 6,
                    // because both write it.
                    case "استان تامین کننده":
                    case "نام کالا":
                        Pnl_Str.BringToFront();
                        JugArr[6][0] = txtStr_Mosavi.Text;
                        JugArr[6][1] = txtStr_Entebag_Aval.Text;
                        JugArr[6][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[6][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "شهر تامین کننده":
                    case "کد کالا":
                        Pnl_Str.BringToFront();
                        JugArr[7][0] = txtStr_Mosavi.Text;
                        JugArr[7][1] = txtStr_Entebag_Aval.Text;
                        JugArr[7][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[7][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "شرح":
                    case "گروه کالا":
                        Pnl_Str.BringToFront();
                        JugArr[8][0] = txtStr_Mosavi.Text;
                        JugArr[8][1] = txtStr_Entebag_Aval.Text;
                        JugArr[8][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[8][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    // Both labels write row 9 from the three number boxes. Slot 3 is not touched
                    // for number rows.
                    case "شماره رسید انبار":
                    case "نام انبار":
                        Pnl_Number.BringToFront();
                        JugArr[9][0] = txtNumber_Mosavi.Text;
                        JugArr[9][1] = txtNumber_Bozorgtar.Text;
                        JugArr[9][2] = txtNumber_Kochektar.Text;
                        break;
                    case "شماره سفارش":
                        Pnl_Number.BringToFront();
                        JugArr[10][0] = txtNumber_Mosavi.Text;
                        JugArr[10][1] = txtNumber_Bozorgtar.Text;
                        JugArr[10][2] = txtNumber_Kochektar.Text;
                        break;
                    case "تخفیف نقدی":
                        Pnl_Number.BringToFront();
                        JugArr[11][0] = txtNumber_Mosavi.Text;
                        JugArr[11][1] = txtNumber_Bozorgtar.Text;
                        JugArr[11][2] = txtNumber_Kochektar.Text;
                        break;
                    case "تخفیف کلی":
                        Pnl_Number.BringToFront();
                        JugArr[12][0] = txtNumber_Mosavi.Text;
                        JugArr[12][1] = txtNumber_Bozorgtar.Text;
                        JugArr[12][2] = txtNumber_Kochektar.Text;
                        break;
                    case "مالیات":
                        Pnl_Number.BringToFront();
                        JugArr[13][0] = txtNumber_Mosavi.Text;
                        JugArr[13][1] = txtNumber_Bozorgtar.Text;
                        JugArr[13][2] = txtNumber_Kochektar.Text;
                        break;
                    case "عوارض":
                        Pnl_Number.BringToFront();
                        JugArr[14][0] = txtNumber_Mosavi.Text;
                        JugArr[14][1] = txtNumber_Bozorgtar.Text;
                        JugArr[14][2] = txtNumber_Kochektar.Text;
                        break;
                    case "هزینه":
                        Pnl_Number.BringToFront();
                        JugArr[15][0] = txtNumber_Mosavi.Text;
                        JugArr[15][1] = txtNumber_Bozorgtar.Text;
                        JugArr[15][2] = txtNumber_Kochektar.Text;
                        break;
                    case "مبلغ":
                        Pnl_Number.BringToFront();
                        JugArr[16][0] = txtNumber_Mosavi.Text;
                        JugArr[16][1] = txtNumber_Bozorgtar.Text;
                        JugArr[16][2] = txtNumber_Kochektar.Text;
                        break;
                    case "باقیمانده":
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
                    case "شماره سند حسابداری":
                    case "عطف سند حسابداری":
                        Pnl_Number.BringToFront();
                        JugArr[19][0] = txtNumber_Mosavi.Text;
                        JugArr[19][1] = txtNumber_Bozorgtar.Text;
                        JugArr[19][2] = txtNumber_Kochektar.Text;
                        break;
                    // Date text is stored as typed, with no parsing, so whatever is in the boxes
                    // comes back unchanged on the next load.
                    case "تاریخ فاکتور":
                        Pnl_Date.BringToFront();
                        JugArr[20][0] = txtDate_Mosavi.Text;
                        JugArr[20][1] = txtDate_Bozorgtar.Text;
                        JugArr[20][2] = txtDate_Kochektar.Text;
                        break;
                    case "تاریخ ثبت فاکتور":
                        Pnl_Date.BringToFront();
                        JugArr[21][0] = txtDate_Mosavi.Text;
                        JugArr[21][1] = txtDate_Bozorgtar.Text;
                        JugArr[21][2] = txtDate_Kochektar.Text;
                        break;
                    // The radio states for rows 22 to 24 are captured the same way as row 0; only
                    // the captions differ.
                    case "فاکتور های کنترل شده/نشده":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = @"کنترل شده";
                        rdo2.Text = @"کنترل نشده";
                        rdo3.Text = @"همه";
                        rdo4.Visible = false;
                        JugArr[22][0] = rdo1.Checked.ToString();
                        JugArr[22][1] = rdo2.Checked.ToString();
                        JugArr[22][2] = rdo3.Checked.ToString();
                        break;
                    case "هزینه سرشکن شده/نشده":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = @"سرشکن شده";
                        rdo2.Text = @"سرشکن نشده";
                        rdo3.Text = @"همه";
                        rdo4.Visible = false;
                        JugArr[23][0] = rdo1.Checked.ToString();
                        JugArr[23][1] = rdo2.Checked.ToString();
                        JugArr[23][2] = rdo3.Checked.ToString();
                        break;
                    case "به فاکتور خرید تبدیل شده/نشده":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = @"تبدیل شده";
                        rdo2.Text = @"تبدیل نشده";
                        rdo3.Text = @"همه";
                        rdo4.Visible = false;
                        JugArr[24][0] = rdo1.Checked.ToString();
                        JugArr[24][1] = rdo2.Checked.ToString();
                        JugArr[24][2] = rdo3.Checked.ToString();
                        break;
                    // Row 25 gets the check state as "True" or "False" and the combo value as
                    // text, which the load step turns back with int.Parse.
                    case "صادر کننده":
                        Pnl_User.BringToFront();
                        JugArr[25][0] = chkUser.Checked.ToString();
                        // When the combo has no selection, SelectedValue is null and calling
                        // ToString on it throws. The catch reports it, slot 0 has already been
                        // written, and the caller still loads the new criterion.
                        JugArr[25][1] = cmbUser.SelectedValue.ToString();
                        break;
                    // Row 26 stores which of the three ordering choices is checked.
                    case "مرتب سازی":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = @"بدون مرنب سازی";
                        rdo2.Text = @"با شماره";
                        rdo3.Text = @"با تاریخ";
                        rdo4.Visible = false;
                        JugArr[26][0] = rdo1.Checked.ToString();
                        JugArr[26][1] = rdo2.Checked.ToString();
                        JugArr[26][2] = rdo3.Checked.ToString();
                        break;
                }
            }
            catch (Exception exception)
            {
                // Same dialog as in the handler; returning normally lets the caller continue with
                // its load switch.
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region _(ListReport_Anbar_SelectedIndexChanged)

        /// <summary>
        /// Runs the same save-then-load cycle for ListReport_Anbar with its own layout, rows 0 to
        /// 9. Unlike the ListKharid handler there is no page-mode check, so the cycle runs for
        /// every selected item. It reads and writes the same Old_Item_Selected field.
        /// </summary>
        private void ListReport_Anbar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selected item the handler leaves JugArr and Old_Item_Selected untouched.
                if (ListReport_Anbar.SelectedItem == null) return;

                // Saving first keeps the shared text, number and date boxes from being overwritten
                // before the previous warehouse criterion's input is stored.
                Load_Report_Anbar_Old_Item_Selected(Old_Item_Selected);

                // Labels not listed below change no panel but still become Old_Item_Selected.
                switch (ListReport_Anbar.SelectedItem.ToString())
                {
                    // In this layout row 0 holds number-box strings, whereas the ListKharid layout
                    // keeps radio states in row 0.
                    case "شماره":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[0][0];
                        txtNumber_Bozorgtar.Text = JugArr[0][1];
                        txtNumber_Kochektar.Text = JugArr[0][2];
                        break;

                    // Text criteria in this layout read four slots from rows 1 to 7.
                    case "انبار":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[1][0];
                        txtStr_Entebag_Aval.Text = JugArr[1][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[1][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[1][3];
                        break;
                    // Both labels read row 2, and the two code labels below share row 3, so each
                    // pair shows the same filter text.
                    case "تحویل دهنده":
                    case "تحویل گیرنده":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[2][0];
                        txtStr_Entebag_Aval.Text = JugArr[2][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[2][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[2][3];
                        break;
                    // Row 3 is read for both code labels.
                    case "کد تحویل دهنده":
                    case "کد تحویل گیرنده":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[3][0];
                        txtStr_Entebag_Aval.Text = JugArr[3][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[3][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[3][3];
                        break;
                    // Rows 4 and 5 each belong to a single label.
                    case "حمل کننده":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[4][0];
                        txtStr_Entebag_Aval.Text = JugArr[4][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[4][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[4][3];
                        break;
                    case "کد حمل کننده":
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
                    case "کد کالا":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[7][0];
                        txtStr_Entebag_Aval.Text = JugArr[7][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[7][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[7][3];
                        break;
                    // The date criterion reads slots 0 to 2 of row 8 into the three Pnl_Date boxes
                    // before raising the panel.
                    case "تاریخ":
                        txtDate_Mosavi.Text = JugArr[8][0];
                        txtDate_Bozorgtar.Text = JugArr[8][1];
                        txtDate_Kochektar.Text = JugArr[8][2];
                        Pnl_Date.BringToFront();
                        break;
                    // Row 9 holds the user check state and the combo value.
                    case "صادر کننده":
                        chkUser.Checked = Convert.ToBoolean(JugArr[9][0]);
                        // A non-integer string in slot 1 makes int.Parse throw. The catch then
                        // shows the message, and Old_Item_Selected keeps the previous criterion.
                        cmbUser.SelectedValue = int.Parse(JugArr[9][1]);
                        Pnl_User.BringToFront();
                        break;
                }
                // This is recorded only after the load switch succeeds, so the next change saves
                // under this criterion.
                Old_Item_Selected = ListReport_Anbar.SelectedItem.ToString();
            }
            catch (Exception exception)
            {
                // Reports the exception and returns normally from the event.
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Save half of the ListReport_Anbar cycle. Every label-to-row pairing here must match the
        /// load switch in ListReport_Anbar_SelectedIndexChanged, including the rows shared by the
        /// paired labels. A null or unlisted label writes nothing.
        /// </summary>
        private void Load_Report_Anbar_Old_Item_Selected(string Old_Item_Selected1)
        {
            try
            {
                switch (Old_Item_Selected1)
                {
                    // Row 0 takes the three number boxes, matching the three slots the load switch
                    // reads.
                    case "شماره":
                        Pnl_Number.BringToFront();
                        JugArr[0][0] = txtNumber_Mosavi.Text;
                        JugArr[0][1] = txtNumber_Bozorgtar.Text;
                        JugArr[0][2] = txtNumber_Kochektar.Text;
                        break;

                    // Each text criterion writes all four Pnl_Str boxes into slots 0 to 3 of its
                    // row.
                    case "انبار":
                        Pnl_Str.BringToFront();
                        JugArr[1][0] = txtStr_Mosavi.Text;
                        JugArr[1][1] = txtStr_Entebag_Aval.Text;
                        JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "تحویل دهنده":
                    case "تحویل گیرنده":
                        Pnl_Str.BringToFront();
                        JugArr[2][0] = txtStr_Mosavi.Text;
                        JugArr[2][1] = txtStr_Entebag_Aval.Text;
                        JugArr[2][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[2][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "کد تحویل دهنده":
                    case "کد تحویل گیرنده":
                        Pnl_Str.BringToFront();
                        JugArr[3][0] = txtStr_Mosavi.Text;
                        JugArr[3][1] = txtStr_Entebag_Aval.Text;
                        JugArr[3][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[3][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "حمل کننده":
                        Pnl_Str.BringToFront();
                        JugArr[4][0] = txtStr_Mosavi.Text;
                        JugArr[4][1] = txtStr_Entebag_Aval.Text;
                        JugArr[4][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[4][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "کد حمل کننده":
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
                    case "کد کالا":
                        Pnl_Str.BringToFront();
                        JugArr[7][0] = txtStr_Mosavi.Text;
                        JugArr[7][1] = txtStr_Entebag_Aval.Text;
                        JugArr[7][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[7][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    // Date strings are saved as typed into row 8.
                    case "تاریخ":
                        Pnl_Date.BringToFront();
                        JugArr[8][0] = txtDate_Mosavi.Text;
                        JugArr[8][1] = txtDate_Bozorgtar.Text;
                        JugArr[8][2] = txtDate_Kochektar.Text;
                        break;
                    // Row 9 gets the check state as "True" or "False" in slot 0, and the combo
                    // value text in slot 1.
                    case "صادر کننده":
                        Pnl_User.BringToFront();
                        JugArr[9][0] = chkUser.Checked.ToString();
                        // A null SelectedValue makes this ToString call throw. Slot 0 is already
                        // written by then, and the catch below reports the error.
                        JugArr[9][1] = cmbUser.SelectedValue.ToString();
                        break;
                }
            }
            catch (Exception exception)
            {
                // Swallows the exception after showing it, so the caller still loads the newly
                // selected criterion.
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #endregion

    }
}
