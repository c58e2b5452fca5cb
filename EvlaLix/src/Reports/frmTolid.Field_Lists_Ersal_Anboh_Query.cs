/*
 * Keeps one set of filter editors (number, text, date and user panels) in step with whichever
 * field is picked in a list, and turns the stored filter values into a condition string for a
 * stored-procedure query. Two SelectedIndexChanged handlers share one flow: first the matching
 * save method copies the editor text of the previously selected field into its row of JugArr, then
 * the new field's row is copied back into the editors, and last Old_Item_Selected is updated.
 * JugArr is shared, so the meaning of each row depends on which list is driving the form.
 * Create_Ersal_Tolid_Anboh_Query reads JugArr to build Where and fills dtSearch.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmTolid : Form
    {
        /// <summary>
        /// Handler for ListKala_Daryaft. Each field label maps to one JugArr row: number fields use
        /// slots 0 to 2 (equal, lower, upper), text fields slots 0 to 3, date fields slots 0 to 2,
        /// and the user field slots 0 and 1. The row is not always the label's position in the
        /// switch: the warehouse label uses row 5 and the product name row 3.
        /// </summary>
        private void ListKala_Daryaft_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null selection can happen while the list is being cleared or refilled.
                // Returning here also leaves Old_Item_Selected unchanged, so the next real
                // selection still saves the right field.
                if (ListKala_Daryaft.SelectedItem == null)
                    return;
                // The save must run before the switch below. The editors are shared by every
                // field, so loading the new field first would overwrite the old field's unsaved
                // edits. When Old_Item_Selected matches no label, for example on the first
                // selection, nothing is saved.
                Load_Kala_Daryaft_Old_Item_Selected(Old_Item_Selected);
                // Only one case runs. A label not listed leaves the panels and editors as the save
                // step left them.
                switch (ListKala_Daryaft.SelectedItem.ToString())
                {
                    case "شماره دریافت از تولید":
                    
                        {
                            // BringToFront shows the numeric panel above the others. All panels
                            // sit in the same place, and only the top one is visible to the user.
                            Pnl_Number.BringToFront();
                            // Row 0 holds the receipt-number filter. Its three slots feed the
                            // equal, greater-or-equal and less-or-equal boxes.
                            txtNumber_Mosavi.Text = JugArr[0][0];
                            txtNumber_Bozorgtar.Text = JugArr[0][1];
                            txtNumber_Kochektar.Text = JugArr[0][2];
                            break;
                        }

                    // Text rows carry four slots, one per text box. Each is restored even when
                    // empty, so leftovers from the previous field are cleared.
                    case "شرح دریافت":
                        {
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[1][0];
                            txtStr_Entebag_Aval.Text = JugArr[1][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[1][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[1][3];
                            break;
                        }

                    // Same numeric layout as row 0, stored in row 2.
                    case "تعداد دریافت محصول":
                        {
                            Pnl_Number.BringToFront();
                            txtNumber_Mosavi.Text = JugArr[2][0];
                            txtNumber_Bozorgtar.Text = JugArr[2][1];
                            txtNumber_Kochektar.Text = JugArr[2][2];
                            break;
                        }

                    // Row 5 is read here, while the product-name case below uses row 3. Any code
                    // that adds rows must keep these pairings matched with the save method.
                    case "نام انبار دریافت محصول":
                        {
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[5][0];
                            txtStr_Entebag_Aval.Text = JugArr[5][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[5][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[5][3];
                            break;
                        }
                    // Row 3 is restored into the text editors.
                    case "نام محصول دریافتی":
                        {
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[3][0];
                            txtStr_Entebag_Aval.Text = JugArr[3][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[3][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[3][3];
                            break;
                        }
                    case "کد محصول دریافتی":
                        {
                            Pnl_Number.BringToFront();
                            
                            txtNumber_Mosavi.Text = JugArr[4][0];
                            txtNumber_Bozorgtar.Text = JugArr[4][1];
                            txtNumber_Kochektar.Text = JugArr[4][2];
                            break;
                        }
                    case "نام خط تولید":
                        {
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[6][0];
                            txtStr_Entebag_Aval.Text = JugArr[6][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[6][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[6][3];
                            break;
                        }
                    // Date fields restore three slots into the date boxes. Row 7 and row 8 (below)
                    // keep separate values even though they share one panel.
                    case "تاریخ دریافت":
                        {
                            Pnl_Date.BringToFront();
                            
                            txtDate_Mosavi.Text = JugArr[7][0];
                            txtDate_Bozorgtar.Text = JugArr[7][1];
                            txtDate_Kochektar.Text = JugArr[7][2];
                            break;
                        }
                    case "تاریخ ایجاد":
                        {
                            Pnl_Date.BringToFront();
                            
                            txtDate_Mosavi.Text = JugArr[8][0];
                            txtDate_Bozorgtar.Text = JugArr[8][1];
                            txtDate_Kochektar.Text = JugArr[8][2];
                            break;
                        }
                    // The user row stores the checkbox state as "True" or "False" and the combo
                    // value as an integer string. Convert.ToBoolean throws on any other text,
                    // jumping to the catch.
                    case "کاربر سیستم":
                        {
                            // The checkbox is set before the combo, so a parse failure on the next
                            // line leaves the checkbox changed but the panel not raised.
                            chkUser.Checked = Convert.ToBoolean(JugArr[9][0]);
                            // SelectedValue is set from an int, so the row must hold digits. For
                            // example, "12" selects the item whose value is 12, and an empty
                            // string throws FormatException.
                            cmbUser.SelectedValue = int.Parse(JugArr[9][1]);
                            // The panel is raised only after both values load, so a parse error
                            // never shows a half-filled user panel on top.
                            Pnl_User.BringToFront();
                            break;
                        }
                }

                // Recording the label last means a failed load keeps the older label. The next
                // change then saves into that older field's row.
                Old_Item_Selected = ListKala_Daryaft.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                // Any exception, such as a bad JugArr value, is shown as a right-aligned message
                // box and the form stays open.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }
        /// <summary>
        /// Save half of the swap for ListKala_Daryaft: copies the editors of the field named by the
        /// argument into its JugArr row. The row numbers must mirror the load cases in
        /// ListKala_Daryaft_SelectedIndexChanged, or values come back in the wrong field.
        /// </summary>
        private void Load_Kala_Daryaft_Old_Item_Selected(string Old_Item_Selected1)
        {
            try
            {
                // The argument is the label that was selected before the change. A null or unknown
                // label matches no case and saves nothing.
                switch (Old_Item_Selected1)
                {
                    case "شماره دریافت از تولید":
                        {
                            Pnl_Number.BringToFront();
                            // Slot order equal, lower, upper matches the load side, which reads
                            // the same indexes back into the same boxes.
                            JugArr[0][0] = txtNumber_Mosavi.Text;
                            JugArr[0][1] = txtNumber_Bozorgtar.Text;
                            JugArr[0][2] = txtNumber_Kochektar.Text;
                            break;
                        }

                    // All four text slots are saved even when empty. This is how a cleared box
                    // forgets an old filter value.
                    case "شرح دریافت":
                        {
                            Pnl_Str.BringToFront();
                            JugArr[1][0] = txtStr_Mosavi.Text;
                            JugArr[1][1] = txtStr_Entebag_Aval.Text;
                            JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
                            JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;
                            break;
                        }

                    case "تعداد دریافت محصول":
                        {
                            Pnl_Number.BringToFront();
                            JugArr[2][0] = txtNumber_Mosavi.Text;
                            JugArr[2][1] = txtNumber_Bozorgtar.Text;
                            JugArr[2][2] = txtNumber_Kochektar.Text;
                            break;
                        }
                    // Row 3 is the product name and row 5 the warehouse name, matching the load
                    // handler despite the different order of the cases.
                    case "نام محصول دریافتی":
                        {
                            Pnl_Str.BringToFront();
                            JugArr[3][0] = txtStr_Mosavi.Text;
                            JugArr[3][1] = txtStr_Entebag_Aval.Text;
                            JugArr[3][2] = txtStr_Entebag_Gesmati.Text;
                            JugArr[3][3] = txtStr_Entebag_Tarkibi.Text;
                            break;
                        }
                    case "کد محصول دریافتی":
                        {
                            Pnl_Number.BringToFront();
                            JugArr[4][0] = txtNumber_Mosavi.Text;
                            JugArr[4][1] = txtNumber_Bozorgtar.Text;
                            JugArr[4][2] = txtNumber_Kochektar.Text;
                            break;
                        }
                    case "نام انبار دریافت محصول":
                        {
                            Pnl_Str.BringToFront();
                            JugArr[5][0] = txtStr_Mosavi.Text;
                            JugArr[5][1] = txtStr_Entebag_Aval.Text;
                            JugArr[5][2] = txtStr_Entebag_Gesmati.Text;
                            JugArr[5][3] = txtStr_Entebag_Tarkibi.Text;
                            break;
                        }
                    case "نام خط تولید":
                        {
                            Pnl_Str.BringToFront();
                            JugArr[6][0] = txtStr_Mosavi.Text;
                            JugArr[6][1] = txtStr_Entebag_Aval.Text;
                            JugArr[6][2] = txtStr_Entebag_Gesmati.Text;
                            JugArr[6][3] = txtStr_Entebag_Tarkibi.Text;
                            break;
                        }
                    // Both date labels write the shared date boxes into separate rows, 7 and 8.
                    case "تاریخ دریافت":
                        {
                            Pnl_Date.BringToFront();
                            JugArr[7][0] = txtDate_Mosavi.Text;
                            JugArr[7][1] = txtDate_Bozorgtar.Text;
                            JugArr[7][2] = txtDate_Kochektar.Text;
                            break;
                        }
                    case "تاریخ ایجاد":
                        {
                            Pnl_Date.BringToFront();
                            JugArr[8][0] = txtDate_Mosavi.Text;
                            JugArr[8][1] = txtDate_Bozorgtar.Text;
                            JugArr[8][2] = txtDate_Kochektar.Text;
                            break;
                        }
                    // The user panel is raised here too, but the caller then raises the newly
                    // chosen field's panel, so the last BringToFront wins.
                    case "کاربر سیستم":
                        {
                            Pnl_User.BringToFront();
                            // bool.ToString gives "True" or "False". Convert.ToBoolean on the load
                            // side parses these back.
                            JugArr[9][0] = chkUser.Checked.ToString();
                            // With no combo selection, SelectedValue is null and ToString throws.
                            // The catch here shows the message, and the caller still goes on to
                            // load the new field.
                            JugArr[9][1] = cmbUser.SelectedValue.ToString();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported inside this method, so a failed save never stops the
                // caller's load step.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }


        /// <summary>
        /// Handler for List_Ds, using the same save-then-load-then-record flow as the
        /// ListKala_Daryaft handler. It reads and writes the same JugArr and Old_Item_Selected, so
        /// rows here mean the List_Ds fields.
        /// </summary>
        private void List_Ds_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null selection returns early without touching the stored values or the label.
                if (List_Ds.SelectedItem == null)
                    return;
                // The old field is saved before the switch overwrites the shared editors.
                Load_ListDs_Old_Item_Selected(Old_Item_Selected);
                
                // Rows 0 to 3 are text fields, rows 4, 5 and 7 numeric, row 8 date, and row 9
                // user.
                switch (List_Ds.SelectedItem.ToString())
                {
                    // A text field restores four slots so every text box reflects this field's
                    // saved state.
                    case "نام محصول":
                        {
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[0][0];
                            txtStr_Entebag_Aval.Text = JugArr[0][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[0][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[0][3];
                            break;
                        }

                    // The code field is loaded into the text panel, with four string slots.
                    case "کد محصول":
                        {
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[1][0];
                            txtStr_Entebag_Aval.Text = JugArr[1][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[1][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[1][3];
                            break;
                        }

                    case "نام طرفحساب":
                        {
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[2][0];
                            txtStr_Entebag_Aval.Text = JugArr[2][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[2][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[2][3];
                            break;
                        }
                    case "کد طرفحساب":
                        {
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[3][0];
                            txtStr_Entebag_Aval.Text = JugArr[3][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[3][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[3][3];
                            break;
                        }
                    // A numeric field uses three slots: equal, lower bound and upper bound.
                    case "دستمزد طرفحساب":
                        {
                            Pnl_Number.BringToFront();
                            txtNumber_Mosavi.Text = JugArr[4][0];
                            txtNumber_Bozorgtar.Text = JugArr[4][1];
                            txtNumber_Kochektar.Text = JugArr[4][2];
                            break;
                        }
                    case "شماره دریافت":
                        {
                            Pnl_Number.BringToFront();
                            txtNumber_Mosavi.Text = JugArr[5][0];
                            txtNumber_Bozorgtar.Text = JugArr[5][1];
                            txtNumber_Kochektar.Text = JugArr[5][2];
                            break;
                        }
                    case "شرح دریافت":
                        {
                            Pnl_Str.BringToFront();
                            txtStr_Mosavi.Text = JugArr[6][0];
                            txtStr_Entebag_Aval.Text = JugArr[6][1];
                            txtStr_Entebag_Gesmati.Text = JugArr[6][2];
                            txtStr_Entebag_Tarkibi.Text = JugArr[6][3];
                            break;
                        }
                    case "تعداد دریافت محصول متفاوت":
                        {
                            Pnl_Number.BringToFront();
                            txtNumber_Mosavi.Text = JugArr[7][0];
                            txtNumber_Bozorgtar.Text = JugArr[7][1];
                            txtNumber_Kochektar.Text = JugArr[7][2];
                            break;
                        }
                    // The two date labels share row 8. Switching between them keeps one set of
                    // date values.
                    case "تاریخ دریافت":
                    case "تاریخ":
                        {
                            Pnl_Date.BringToFront();
                            txtDate_Mosavi.Text = JugArr[8][0];
                            txtDate_Bozorgtar.Text = JugArr[8][1];
                            txtDate_Kochektar.Text = JugArr[8][2];
                            break;
                        }
                    // Same parsing rules as the user case in the other handler: "True"/"False" and
                    // an integer string, or an exception goes to the catch.
                    case "کاربر سیستم":
                        {
                            chkUser.Checked = Convert.ToBoolean(JugArr[9][0]);
                            cmbUser.SelectedValue = int.Parse(JugArr[9][1]);
                            Pnl_User.BringToFront();
                            break;
                        }
                }

                // Set only after a successful load, so the next change saves into this field's
                // row.
                Old_Item_Selected = List_Ds.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }

        /// <summary>
        /// Save half for List_Ds. Its row numbers must mirror the load cases in
        /// List_Ds_SelectedIndexChanged.
        /// </summary>
        private void Load_ListDs_Old_Item_Selected(string Old_Item_Selected1)
        {
            try
            {
                // Unknown or null labels match nothing, so nothing is written.
                switch (Old_Item_Selected1)
                {
                    case "نام محصول":
                        {
                            Pnl_Str.BringToFront();
                            JugArr[0][0] = txtStr_Mosavi.Text;
                            JugArr[0][1] = txtStr_Entebag_Aval.Text;
                            JugArr[0][2] = txtStr_Entebag_Gesmati.Text;
                            JugArr[0][3] = txtStr_Entebag_Tarkibi.Text;
                            break;
                        }

                    // The saved values come from the four text boxes, matching the load side that
                    // puts row 1 into the text panel. The panel raised here is hidden again by the
                    // caller's next BringToFront.
                    case "کد محصول":
                        {
                            Pnl_Number.BringToFront();
                            JugArr[1][0] = txtStr_Mosavi.Text;
                            JugArr[1][1] = txtStr_Entebag_Aval.Text;
                            JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
                            JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;
                            break;
                        }

                    case "نام طرفحساب":
                        {
                            Pnl_Str.BringToFront();
                            JugArr[2][0] = txtStr_Mosavi.Text;
                            JugArr[2][1] = txtStr_Entebag_Aval.Text;
                            JugArr[2][2] = txtStr_Entebag_Gesmati.Text;
                            JugArr[2][3] = txtStr_Entebag_Tarkibi.Text;
                            break;
                        }
                    case "کد طرفحساب":
                        {
                            Pnl_Number.BringToFront();
                            JugArr[3][0] = txtStr_Mosavi.Text;
                            JugArr[3][1] = txtStr_Entebag_Aval.Text;
                            JugArr[3][2] = txtStr_Entebag_Gesmati.Text;
                            JugArr[3][3] = txtStr_Entebag_Tarkibi.Text;
                            break;
                        }
                    // Three numeric slots, matching the three boxes the load side fills from row
                    // 4.
                    case "دستمزد طرفحساب":
                        {
                            Pnl_Number.BringToFront();
                            JugArr[4][0] = txtNumber_Mosavi.Text;
                            JugArr[4][1] = txtNumber_Bozorgtar.Text;
                            JugArr[4][2] = txtNumber_Kochektar.Text;
                            break;
                        }
                    case "شماره دریافت":
                        {
                            Pnl_Number.BringToFront();
                            JugArr[5][0] = txtNumber_Mosavi.Text;
                            JugArr[5][1] = txtNumber_Bozorgtar.Text;
                            JugArr[5][2] = txtNumber_Kochektar.Text;
                            break;
                        }
                    case "شرح دریافت":
                        {
                            Pnl_Str.BringToFront();
                            JugArr[6][0] = txtStr_Mosavi.Text;
                            JugArr[6][1] = txtStr_Entebag_Aval.Text;
                            JugArr[6][2] = txtStr_Entebag_Gesmati.Text;
                            JugArr[6][3] = txtStr_Entebag_Tarkibi.Text;
                            break;
                        }
                    case "تعداد دریافت محصول متفاوت":
                        {
                            Pnl_Number.BringToFront();
                            JugArr[7][0] = txtNumber_Mosavi.Text;
                            JugArr[7][1] = txtNumber_Bozorgtar.Text;
                            JugArr[7][2] = txtNumber_Kochektar.Text;
                            break;
                        }
                    // Either date label writes row 8, the row both labels load from.
                    case "تاریخ دریافت":
                    case "تاریخ":
                        {
                            Pnl_Date.BringToFront();
                            JugArr[8][0] = txtDate_Mosavi.Text;
                            JugArr[8][1] = txtDate_Bozorgtar.Text;
                            JugArr[8][2] = txtDate_Kochektar.Text;
                            break;
                        }
                    // As in the other save method, a null combo value throws here and the message
                    // is shown by this method's catch.
                    case "کاربر سیستم":
                        {
                            Pnl_User.BringToFront();
                            JugArr[9][0] = chkUser.Checked.ToString();
                            JugArr[9][1] = cmbUser.SelectedValue.ToString();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }



        /// <summary>
        /// Builds the filter for the send query from every entry in ListSend_Anboh, not only the
        /// selected one, reading JugArr rows 0 to 11. Each field appends zero or more clauses of
        /// the form "AND(...)" with no separator between them. The status field builds a separate
        /// clause kept in Vaziat. The result is passed to Factors and stored in dtSearch.
        /// </summary>
        private void Create_Ersal_Tolid_Anboh_Query()
        {
            try
            {
                // Vaziat stays empty unless the status field sets it. An empty Vaziat means no
                // status condition.
                string Vaziat = "";
                // Where is a form field, so it must be reset here or clauses from an earlier run
                // would repeat.
                Where = "";
                // The loop counter i is a form field, not a local, so it is reset here before the
                // walk over the list.
                i = 0;
                // Items that match no case are skipped, and each one that does adds at most its
                // own clauses. An empty list leaves Where empty before the final append.
                while (i < ListSend_Anboh.Items.Count)
                {
                    // The item's display text selects the case, so the labels must match the
                    // list's text exactly.
                    string Item_Selected = ListSend_Anboh.Items[i].ToString();
                    switch (Item_Selected)
                    {
                        // For numbers, a filled equal slot wins and the range slots are ignored.
                        // Otherwise either bound may be set on its own, for example only a lower
                        // bound gives a single ">=" clause.
                        case "شماره ارسال":
                            {
                                // Trim treats a value of only spaces as empty, so it adds no
                                // clause.
                                if (JugArr[0][0].Trim() != "")
                                {
                                    Where += "AND(Number_Send_Tld=" + Sql_Number(JugArr[0][0].Trim()) + ")";
                                }
                                else
                                {
                                    // Lower and upper bounds are tested independently. Both filled
                                    // produce two clauses, giving a closed range.
                                    if (JugArr[0][1].Trim() != "")
                                    {
                                        Where += "AND(Number_Send_Tld>=" + Sql_Number(JugArr[0][1].Trim()) + ")";
                                    }

                                    // The upper bound clause uses "<=", so the upper value itself
                                    // is included.
                                    if (JugArr[0][2].Trim() != "")
                                    {
                                        Where += "AND(Number_Send_Tld<=" + Sql_Number(JugArr[0][2].Trim()) + ")";
                                    }
                                }

                                break;
                            }
                        // For text, only the first non-empty slot is used, in this order: equal,
                        // starts-with, contains, then the value used as its own LIKE pattern. For
                        // example, slot 1 "ab" yields LIKE N'ab%'.
                        case "شرح":
                            {
                                // The N prefix makes the literal a Unicode string, so non-Latin
                                // text compares correctly.
                                if (JugArr[1][0].Trim() != "")
                                {
                                    Where += "AND(Dc_Send_Tld=N'" + Sql_Text(JugArr[1][0].Trim()) + "')";
                                }
                                else if (JugArr[1][1].Trim() != "")
                                {
                                    // Slot 1 adds a trailing %, matching values that begin with
                                    // the text.
                                    Where += "AND(Dc_Send_Tld LIKE N'" + Sql_Text(JugArr[1][1].Trim()) + "%')";
                                }
                                else if (JugArr[1][2].Trim() != "")
                                {
                                    // Slot 2 wraps the text in % on both sides, matching it
                                    // anywhere.
                                    Where += "AND(Dc_Send_Tld LIKE N'%" + Sql_Text(JugArr[1][2].Trim()) + "%')";
                                }
                                else if (JugArr[1][3].Trim() != "")
                                {
                                    // Slot 3 adds no wildcards, so any % or _ typed by the user
                                    // act as LIKE wildcards.
                                    Where += "AND(Dc_Send_Tld LIKE N'" + Sql_Text(JugArr[1][3].Trim()) + "')";
                                }

                                break;
                            }
                        // Same equal-or-range rule as the send number, applied to the count
                        // column.
                        case "تعداد ارسال محصول":
                            {
                                if (JugArr[2][0].Trim() != "")
                                {
                                    Where += "AND(Tedad_Send_Tld=" + Sql_Number(JugArr[2][0].Trim()) + ")";
                                }
                                else
                                {
                                    if (JugArr[2][1].Trim() != "")
                                    {
                                        Where += "AND(Tedad_Send_Tld>=" + Sql_Number(JugArr[2][1].Trim()) + ")";
                                    }

                                    if (JugArr[2][2].Trim() != "")
                                    {
                                        Where += "AND(Tedad_Send_Tld<=" + Sql_Number(JugArr[2][2].Trim()) + ")";
                                    }
                                }

                                break;
                            }
                        // The product name is filtered through the tbl_Kala table, using the same
                        // four-slot text rule.
                        case "نام محصول ارسالی":
                            {
                                if (JugArr[3][0].Trim() != "")
                                {
                                    Where += "AND(tbl_Kala.Name_Kala=N'" + Sql_Text(JugArr[3][0].Trim()) + "')";
                                }
                                else if (JugArr[3][1].Trim() != "")
                                {
                                    Where += "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(JugArr[3][1].Trim()) + "%')";
                                }
                                else if (JugArr[3][2].Trim() != "")
                                {
                                    Where += "AND(tbl_Kala.Name_Kala LIKE N'%" + Sql_Text(JugArr[3][2].Trim()) + "%')";
                                }
                                else if (JugArr[3][3].Trim() != "")
                                {
                                    Where += "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(JugArr[3][3].Trim()) + "')";
                                }

                                break;
                            }
                        // The product code is compared as a number on tbl_Kala, with the
                        // equal-or-range rule.
                        case "کد محصول ارسالی":
                            {
                                if (JugArr[4][0].Trim() != "")
                                {
                                    Where += "AND(tbl_Kala.Code_Kala=" + Sql_Number(JugArr[4][0].Trim()) + ")";
                                }
                                else
                                {
                                    if (JugArr[4][1].Trim() != "")
                                    {
                                        Where += "AND(tbl_Kala.Code_Kala>=" + Sql_Number(JugArr[4][1].Trim()) + ")";
                                    }

                                    if (JugArr[4][2].Trim() != "")
                                    {
                                        Where += "AND(tbl_Kala.Code_Kala<=" + Sql_Number(JugArr[4][2].Trim()) + ")";
                                    }
                                }

                                break;
                            }
                        // Text rule on the production line name, read from row 5.
                        case "نام خط تولید":
                            {
                                if (JugArr[5][0].Trim() != "")
                                {
                                    Where += "AND(Name_Khat_Tld=N'" + Sql_Text(JugArr[5][0].Trim()) + "')";
                                }
                                else if (JugArr[5][1].Trim() != "")
                                {
                                    Where += "AND(Name_Khat_Tld LIKE N'" + Sql_Text(JugArr[5][1].Trim()) + "%')";
                                }
                                else if (JugArr[5][2].Trim() != "")
                                {
                                    Where += "AND(Name_Khat_Tld LIKE N'%" + Sql_Text(JugArr[5][2].Trim()) + "%')";
                                }
                                else if (JugArr[5][3].Trim() != "")
                                {
                                    Where += "AND(Name_Khat_Tld LIKE N'" + Sql_Text(JugArr[5][3].Trim()) + "')";
                                }

                                break;
                            }
                        // Text rule on the formula name, read from row 6.
                        case "نام فرمول تولید":
                            {
                                if (JugArr[6][0].Trim() != "")
                                {
                                    Where += "AND(Name_Formol_Tld=N'" + Sql_Text(JugArr[6][0].Trim()) + "')";
                                }
                                else if (JugArr[6][1].Trim() != "")
                                {
                                    Where += "AND(Name_Formol_Tld LIKE N'" + Sql_Text(JugArr[6][1].Trim()) + "%')";
                                }
                                else if (JugArr[6][2].Trim() != "")
                                {
                                    Where += "AND(Name_Formol_Tld LIKE N'%" + Sql_Text(JugArr[6][2].Trim()) + "%')";
                                }
                                else if (JugArr[6][3].Trim() != "")
                                {
                                    Where += "AND(Name_Formol_Tld LIKE N'" + Sql_Text(JugArr[6][3].Trim()) + "')";
                                }

                                break;
                            }
                        // Numeric equal-or-range rule on the formula number, read from row 7.
                        case "شماره فرمول تولید":
                            {
                                if (JugArr[7][0].Trim() != "")
                                {
                                    Where += "AND(Number_Formol_Tld=" + Sql_Number(JugArr[7][0].Trim()) + ")";
                                }
                                else
                                {
                                    if (JugArr[7][1].Trim() != "")
                                    {
                                        Where += "AND(Number_Formol_Tld>=" + Sql_Number(JugArr[7][1].Trim()) + ")";
                                    }

                                    if (JugArr[7][2].Trim() != "")
                                    {
                                        Where += "AND(Number_Formol_Tld<=" + Sql_Number(JugArr[7][2].Trim()) + ")";
                                    }
                                }

                                break;
                            }
                        // Dates use the equal-or-range rule on row 8. Equality uses an N'' literal
                        // and the bounds use plain quoted literals.
                        case "تاریخ ارسال":
                            {
                                // A value of "/  /" is treated like an empty box, as well as real
                                // empty text, so a blank date adds no clause.
                                if (JugArr[8][0].Trim() != "" && JugArr[8][0].Trim() != "/  /")
                                {
                                    Where += "AND(Dt_Send_Tld=N'" + Sql_Text(JugArr[8][0].Trim()) + "')";
                                }
                                else
                                {
                                    // Each date bound is checked against both empty forms on its
                                    // own, so a single bound can be used.
                                    if (JugArr[8][1].Trim() != "" && JugArr[8][1].Trim() != "/  /")
                                    {
                                        Where += "AND(Dt_Send_Tld>='" + Sql_Text(JugArr[8][1].Trim()) + "')";
                                    }

                                    if (JugArr[8][2].Trim() != "" && JugArr[8][2].Trim() != "/  /")
                                    {
                                        Where += "AND(Dt_Send_Tld<='" + Sql_Text(JugArr[8][2].Trim()) + "')";
                                    }
                                }

                                break;
                            }
                        // This label is matched but adds no clause, so choosing it has no effect
                        // on the query.
                        case "تاریخ ایجاد":
                            {
                                break;
                            }
                        // Status is a three-way choice from row 10. The first true flag decides,
                        // and it replaces Vaziat rather than appending.
                        case "وضعیت ارسال به تولیدها":
                            {
                                // Each flag goes through Convert.ToBoolean, so a row value that is
                                // not "True" or "False" throws and the query is not run.
                                if (Convert.ToBoolean(JugArr[10][0]))
                                {
                                    Vaziat = "Where(Tedad_Daryaft_Tld>0)";
                                }
                                else if (Convert.ToBoolean(JugArr[10][1]))
                                {
                                    Vaziat = "Where(Tedad_Daryaft_Tld<=0)";
                                }
                                else if (Convert.ToBoolean(JugArr[10][2]))
                                {
                                    // The third flag explicitly clears the status condition. If no
                                    // flag is true, Vaziat also stays empty.
                                    Vaziat = "";
                                }

                                break;
                            }
                        // The user filter reads row 11. It adds a clause only when the checkbox
                        // flag is true.
                        case "کاربر سیستم":
                            {
                                if (Convert.ToBoolean(JugArr[11][0]))
                                {
                                    // The parse and ToString round trip lets only an integer reach
                                    // the SQL text. A non-numeric value throws FormatException and
                                    // goes to the catch.
                                    Where += "AND(tbl_Send_Tld.ID_tbl_Users=" + int.Parse(JugArr[11][1]).ToString() + ")";
                                }

                                break;
                            }
                    }

                    // The counter advances after every item, including items that matched no case.
                    i += 1;
                }

                // The "@" separates the AND clauses from the status clause in one string. With no
                // conditions Where is just "@". With only the first status flag it is
                // "@Where(Tedad_Daryaft_Tld>0)".
                Where += "@" + Vaziat;
                // The filter string goes to Factors together with the fixed procedure name, the
                // "Send_Tld_Print" mode, a zero id and the global year id. If an exception happens
                // earlier, dtSearch keeps its previous value.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "Send_Tld_Print", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
            }


            catch (Exception ex)
            {
                // Any exception while building or running the query is shown as a message, and
                // dtSearch is left unassigned.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }
    }
}
