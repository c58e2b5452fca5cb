/*
 * Keeps the filter values typed on this report form separate for each item of three criterion
 * lists: ListSend_Anboh, ListKala and ListDaryaft_Anboh. Each list has a SelectedIndexChanged
 * handler paired with a Load_..._Old_Item_Selected method. The handler first passes the previously
 * selected item name, Old_Item_Selected, to its pair, which copies the shared editor controls into
 * that item's row of the jagged string array JugArr. The handler then brings the new item's panel
 * to front and fills it from the new item's row. Because all items share the same panels and text
 * boxes, JugArr is the only place each item's values persist, and a row number means different
 * items depending on which list filled it. Old_Item_Selected is written last, so after a handler
 * runs without an exception it names the item whose values are on screen.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace EvlaLix
{
	namespace Reports
	{


		public partial class frmTolid : Form
		{
			/// <summary>
			/// Swaps the editors from the old ListSend_Anboh item to the new one. The save must run
			/// before the switch overwrites the shared controls; in the other order, the values
			/// just loaded would be stored under the old item and what the user typed would be
			/// lost. Rows 0 to 11 are used. Number and date rows read three cells, text rows four,
			/// the radio row three and the user row two, so each JugArr row must be at least that
			/// long.
			/// </summary>
			private void ListSend_Anboh_SelectedIndexChanged(Object sender, EventArgs e)
			{
				try
				{
					// A null selection returns before anything is saved, leaving Old_Item_Selected
					// unchanged. The controls still hold the old item's values, so the next real
					// selection saves them under the old name.
					if (ListSend_Anboh.SelectedItem == null)
						return;
					// When Old_Item_Selected names no item of this list, the save switch matches
					// nothing and no row is written.
					Load_Send_Anboh_Old_Item_Selected(Old_Item_Selected);
					// The item's display string chooses the case, so case labels must match the
					// list items exactly. An unmatched item leaves the previous panel and values
					// showing, while Old_Item_Selected still moves to it.
					switch (ListSend_Anboh.SelectedItem.ToString())
					{
						case "شماره ارسال":
							Pnl_Number.BringToFront();
							// Cells 0, 1 and 2 of a number row belong to txtNumber_Mosavi,
							// txtNumber_Bozorgtar and txtNumber_Kochektar in that order. The save
							// method writes the same order, so the two must change together.
							txtNumber_Mosavi.Text = JugArr[0][0];
							txtNumber_Bozorgtar.Text = JugArr[0][1];
							txtNumber_Kochektar.Text = JugArr[0][2];
							break;
						// Text rows have four cells, one per txtStr box, in the order Mosavi,
						// Entebag_Aval, Entebag_Gesmati, Entebag_Tarkibi.
						case "شرح":
							Pnl_Str.BringToFront();
							txtStr_Mosavi.Text = JugArr[1][0];
							txtStr_Entebag_Aval.Text = JugArr[1][1];
							txtStr_Entebag_Gesmati.Text = JugArr[1][2];
							txtStr_Entebag_Tarkibi.Text = JugArr[1][3];
							break;
						case "تعداد ارسال محصول":
							Pnl_Number.BringToFront();
							txtNumber_Mosavi.Text = JugArr[2][0];
							txtNumber_Bozorgtar.Text = JugArr[2][1];
							txtNumber_Kochektar.Text = JugArr[2][2];
							break;
						case "نام محصول ارسالی":
							Pnl_Str.BringToFront();
							txtStr_Mosavi.Text = JugArr[3][0];
							txtStr_Entebag_Aval.Text = JugArr[3][1];
							txtStr_Entebag_Gesmati.Text = JugArr[3][2];
							txtStr_Entebag_Tarkibi.Text = JugArr[3][3];
							break;
						case "کد محصول ارسالی":
							Pnl_Number.BringToFront();
							txtNumber_Mosavi.Text = JugArr[4][0];
							txtNumber_Bozorgtar.Text = JugArr[4][1];
							txtNumber_Kochektar.Text = JugArr[4][2];
							break;
						case "نام خط تولید":
							Pnl_Str.BringToFront();
							txtStr_Mosavi.Text = JugArr[5][0];
							txtStr_Entebag_Aval.Text = JugArr[5][1];
							txtStr_Entebag_Gesmati.Text = JugArr[5][2];
							txtStr_Entebag_Tarkibi.Text = JugArr[5][3];
							break;
						case "نام فرمول تولید":
							Pnl_Str.BringToFront();
							txtStr_Mosavi.Text = JugArr[6][0];
							txtStr_Entebag_Aval.Text = JugArr[6][1];
							txtStr_Entebag_Gesmati.Text = JugArr[6][2];
							txtStr_Entebag_Tarkibi.Text = JugArr[6][3];
							break;
						case "شماره فرمول تولید":
							Pnl_Number.BringToFront();
							txtNumber_Mosavi.Text = JugArr[7][0];
							txtNumber_Bozorgtar.Text = JugArr[7][1];
							txtNumber_Kochektar.Text = JugArr[7][2];
							break;
						case "تاریخ ارسال":
							Pnl_Date.BringToFront();
							txtDate_Mosavi.Text = JugArr[8][0];
							txtDate_Bozorgtar.Text = JugArr[8][1];
							txtDate_Kochektar.Text = JugArr[8][2];
							break;
						case "تاریخ ایجاد":
							Pnl_Date.BringToFront();
							txtDate_Mosavi.Text = JugArr[9][0];
							txtDate_Bozorgtar.Text = JugArr[9][1];
							txtDate_Kochektar.Text = JugArr[9][2];
							break;
						// Both labels fall into one branch and share row 10, so moving between
						// them keeps the same three radio states.
						case "وضعیت ارسال به تولیدها":
						case "وضعیت ارسال برون سپاری ها":
							Pnl_Rdo.BringToFront();
							rdo1.Text = "ارسال به تولیدهای دریافت شده";
							rdo2.Text = "ارسال به تولیدهای دریافت نشده";
							rdo3.Text = "همه ارسال به تولیدها";
							// The captions are reset to the first set every time and replaced only
							// when Type_Call_This_Page is "Send_BronSepari". As a result, a
							// caption set from an earlier selection is never left behind.
							if (Type_Call_This_Page == "Send_BronSepari")
							{
								rdo1.Text = "برون سپاری های ارسال شده که دریافت شده اند";
								rdo2.Text = "برون سپاری های ارسال شده که دریافت نشده اند";
								rdo3.Text = "همه برون سپاری های ارسال شده";
							}
							// rdo4 is hidden because this row stores only three radio states.
							rdo4.Visible = false;
							// The cells hold bool.ToString() text written by the save method, and
							// Convert.ToBoolean parses it back. A null cell gives false. Text that
							// is not a boolean throws FormatException, which jumps to the catch
							// and leaves Old_Item_Selected unchanged.
							rdo1.Checked = Convert.ToBoolean(JugArr[10][0]);
							rdo2.Checked = Convert.ToBoolean(JugArr[10][1]);
							rdo3.Checked = Convert.ToBoolean(JugArr[10][2]);
							break;
						case "کاربر سیستم":
							chkUser.Checked = Convert.ToBoolean(JugArr[11][0]);
							// Cell 1 holds cmbUser.SelectedValue as text and is turned back into
							// an int here. int.Parse throws on null or non-numeric text, and that
							// exception goes to the catch below.
							cmbUser.SelectedValue = int.Parse(JugArr[11][1]);
							Pnl_User.BringToFront();
							break;
					}
					// This runs only after the new values are loaded. If anything above throws,
					// the catch skips this line, and the next change saves the on-screen controls
					// under the earlier name.
					Old_Item_Selected = ListSend_Anboh.SelectedItem.ToString();
				}
				catch (Exception m)
				{
					// Any exception is shown as a right-aligned message box with m.Message and
					// then swallowed, so the list stays on the new selection whatever failed.
					FarsiMessageBox.MsgBox.ShowMessage(0, m.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
				}
			}

			/// <summary>
			/// Copies the shared controls into the JugArr row of the named ListSend_Anboh item,
			/// using the same row and cell numbers the handler reads. It writes nothing else. Its
			/// own try/catch means a failed save shows a message and the handler still goes on to
			/// load the new item.
			/// </summary>
			private void Load_Send_Anboh_Old_Item_Selected(string Old_Item_Selected1)
			{
				try
				{
					// Each branch also brings the old item's panel to front. The caller then
					// brings the new item's panel over it, so the later call decides what is
					// visible.
					switch (Old_Item_Selected1)
					{
						case "شماره ارسال":
							Pnl_Number.BringToFront();
							JugArr[0][0] = txtNumber_Mosavi.Text;
							JugArr[0][1] = txtNumber_Bozorgtar.Text;
							JugArr[0][2] = txtNumber_Kochektar.Text;
							break;
						case "شرح":
							Pnl_Str.BringToFront();
							JugArr[1][0] = txtStr_Mosavi.Text;
							JugArr[1][1] = txtStr_Entebag_Aval.Text;
							JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
							JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;
							break;
						case "تعداد ارسال محصول":
							Pnl_Number.BringToFront();
							JugArr[2][0] = txtNumber_Mosavi.Text;
							JugArr[2][1] = txtNumber_Bozorgtar.Text;
							JugArr[2][2] = txtNumber_Kochektar.Text;
							break;
						case "نام محصول ارسالی":
							Pnl_Str.BringToFront();
							JugArr[3][0] = txtStr_Mosavi.Text;
							JugArr[3][1] = txtStr_Entebag_Aval.Text;
							JugArr[3][2] = txtStr_Entebag_Gesmati.Text;
							JugArr[3][3] = txtStr_Entebag_Tarkibi.Text;
							break;
						case "کد محصول ارسالی":
							Pnl_Number.BringToFront();
							JugArr[4][0] = txtNumber_Mosavi.Text;
							JugArr[4][1] = txtNumber_Bozorgtar.Text;
							JugArr[4][2] = txtNumber_Kochektar.Text;
							break;
						case "نام خط تولید":
							Pnl_Str.BringToFront();
							JugArr[5][0] = txtStr_Mosavi.Text;
							JugArr[5][1] = txtStr_Entebag_Aval.Text;
							JugArr[5][2] = txtStr_Entebag_Gesmati.Text;
							JugArr[5][3] = txtStr_Entebag_Tarkibi.Text;
							break;
						case "نام فرمول تولید":
							Pnl_Str.BringToFront();
							JugArr[6][0] = txtStr_Mosavi.Text;
							JugArr[6][1] = txtStr_Entebag_Aval.Text;
							JugArr[6][2] = txtStr_Entebag_Gesmati.Text;
							JugArr[6][3] = txtStr_Entebag_Tarkibi.Text;
							break;
						case "شماره فرمول تولید":
							Pnl_Number.BringToFront();
							JugArr[7][0] = txtNumber_Mosavi.Text;
							JugArr[7][1] = txtNumber_Bozorgtar.Text;
							JugArr[7][2] = txtNumber_Kochektar.Text;
							break;
						case "تاریخ ارسال":
							Pnl_Date.BringToFront();
							JugArr[8][0] = txtDate_Mosavi.Text;
							JugArr[8][1] = txtDate_Bozorgtar.Text;
							JugArr[8][2] = txtDate_Kochektar.Text;
							break;
						case "تاریخ ایجاد":
							Pnl_Date.BringToFront();
							JugArr[9][0] = txtDate_Mosavi.Text;
							JugArr[9][1] = txtDate_Bozorgtar.Text;
							JugArr[9][2] = txtDate_Kochektar.Text;
							break;
						// Besides saving, this branch repeats the caption setup and hides rdo4,
						// just as the load branch does.
						case "وضعیت ارسال به تولیدها":
						case "وضعیت ارسال برون سپاری ها":
							Pnl_Rdo.BringToFront();
							rdo1.Text = "ارسال به تولیدهای دریافت شده";
							rdo2.Text = "ارسال به تولیدهای دریافت نشده";
							rdo3.Text = "همه ارسال به تولیدها";
							if (Type_Call_This_Page == "Send_BronSepari")
							{
								rdo1.Text = "برون سپاری های ارسال شده که دریافت شده اند";
								rdo2.Text = "برون سپاری های ارسال شده که دریافت نشده اند";
								rdo3.Text = "همه برون سپاری های ارسال شده";
							}
							rdo4.Visible = false;
							// States are stored with bool.ToString(), which is the text
							// Convert.ToBoolean in the handler reads back.
							JugArr[10][0] = rdo1.Checked.ToString();
							JugArr[10][1] = rdo2.Checked.ToString();
							JugArr[10][2] = rdo3.Checked.ToString();
							break;
						case "کاربر سیستم":
							Pnl_User.BringToFront();
							JugArr[11][0] = chkUser.Checked.ToString();
							// If cmbUser has no selected value, SelectedValue.ToString() throws
							// and the catch reports it. In that case cell 0 has already been
							// written, while cell 1 keeps its earlier text.
							JugArr[11][1] = cmbUser.SelectedValue.ToString();
							break;
					}
				}
				catch (Exception m)
				{
					FarsiMessageBox.MsgBox.ShowMessage(0, m.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
				}
			}

			/// <summary>
			/// Same swap for ListKala, but with its own numbering over rows 0 to 14. The same label
			/// can sit in a different row than in the other lists: "شماره ارسال" is row 3 here but
			/// row 0 in ListSend_Anboh. JugArr's contents therefore only make sense for the list
			/// that filled them.
			/// </summary>
			private void ListKala_SelectedIndexChanged(Object sender, EventArgs e)
			{
				try
				{
					if (ListKala.SelectedItem == null)
						return;
					Load_ListKala_Old_Item_Selected(Old_Item_Selected);
					switch (ListKala.SelectedItem.ToString())
					{
						// Two labels share row 0 and two share row 1, so moving between the names
						// of a pair keeps the same text values.
						case "نام کالا-مواد":
						case "نام طرفحساب":
							Pnl_Str.BringToFront();
							txtStr_Mosavi.Text = JugArr[0][0];
							txtStr_Entebag_Aval.Text = JugArr[0][1];
							txtStr_Entebag_Gesmati.Text = JugArr[0][2];
							txtStr_Entebag_Tarkibi.Text = JugArr[0][3];
							break;
						case "کد کالا-مواد":
						case "کد طرفحساب":
							Pnl_Str.BringToFront();
							txtStr_Mosavi.Text = JugArr[1][0];
							txtStr_Entebag_Aval.Text = JugArr[1][1];
							txtStr_Entebag_Gesmati.Text = JugArr[1][2];
							txtStr_Entebag_Tarkibi.Text = JugArr[1][3];
							break;
						// This is the only one-cell row. Cell 0 holds cmb.Text, and the combo is
						// restored through its Text rather than a selected value.
						case "گروه کالا-مواد":
							Pnl_Cmb.BringToFront();
							cmb.Text = JugArr[2][0];
							break;
						case "شماره ارسال":
							Pnl_Number.BringToFront();
							txtNumber_Mosavi.Text = JugArr[3][0];
							txtNumber_Bozorgtar.Text = JugArr[3][1];
							txtNumber_Kochektar.Text = JugArr[3][2];
							break;
						case "شرح ارسال":
							Pnl_Str.BringToFront();
							txtStr_Mosavi.Text = JugArr[4][0];
							txtStr_Entebag_Aval.Text = JugArr[4][1];
							txtStr_Entebag_Gesmati.Text = JugArr[4][2];
							txtStr_Entebag_Tarkibi.Text = JugArr[4][3];
							break;
						case "تعداد ارسال محصول":
							Pnl_Number.BringToFront();
							txtNumber_Mosavi.Text = JugArr[5][0];
							txtNumber_Bozorgtar.Text = JugArr[5][1];
							txtNumber_Kochektar.Text = JugArr[5][2];
							break;
						case "نام محصول ارسالی":
							Pnl_Str.BringToFront();
							txtStr_Mosavi.Text = JugArr[6][0];
							txtStr_Entebag_Aval.Text = JugArr[6][1];
							txtStr_Entebag_Gesmati.Text = JugArr[6][2];
							txtStr_Entebag_Tarkibi.Text = JugArr[6][3];
							break;
						case "کد محصول ارسالی":
							Pnl_Number.BringToFront();
							txtNumber_Mosavi.Text = JugArr[7][0];
							txtNumber_Bozorgtar.Text = JugArr[7][1];
							txtNumber_Kochektar.Text = JugArr[7][2];
							break;
						case "نام خط تولید":
							Pnl_Str.BringToFront();
							txtStr_Mosavi.Text = JugArr[8][0];
							txtStr_Entebag_Aval.Text = JugArr[8][1];
							txtStr_Entebag_Gesmati.Text = JugArr[8][2];
							txtStr_Entebag_Tarkibi.Text = JugArr[8][3];
							break;
						case "نام فرمول تولید":
							Pnl_Str.BringToFront();
							txtStr_Mosavi.Text = JugArr[9][0];
							txtStr_Entebag_Aval.Text = JugArr[9][1];
							txtStr_Entebag_Gesmati.Text = JugArr[9][2];
							txtStr_Entebag_Tarkibi.Text = JugArr[9][3];
							break;
						case "شماره فرمول تولید":
							Pnl_Number.BringToFront();
							txtNumber_Mosavi.Text = JugArr[10][0];
							txtNumber_Bozorgtar.Text = JugArr[10][1];
							txtNumber_Kochektar.Text = JugArr[10][2];
							break;
						case "تاریخ ارسال":
							Pnl_Date.BringToFront();
							txtDate_Mosavi.Text = JugArr[11][0];
							txtDate_Bozorgtar.Text = JugArr[11][1];
							txtDate_Kochektar.Text = JugArr[11][2];
							break;
						case "تاریخ ایجاد":
							Pnl_Date.BringToFront();
							txtDate_Mosavi.Text = JugArr[12][0];
							txtDate_Bozorgtar.Text = JugArr[12][1];
							txtDate_Kochektar.Text = JugArr[12][2];
							break;
						// Rows 13 and 14 play the roles that rows 10 and 11 play for
						// ListSend_Anboh.
						case "وضعیت ارسال به تولیدها":
						case "وضعیت ارسال برون سپاری ها":
							Pnl_Rdo.BringToFront();
							rdo1.Text = "ارسال به تولیدهای دریافت شده";
							rdo2.Text = "ارسال به تولیدهای دریافت نشده";
							rdo3.Text = "همه ارسال به تولیدها";
							if (Type_Call_This_Page == "Send_BronSepari")
							{
								rdo1.Text = "برون سپاری های ارسال شده که دریافت شده اند";
								rdo2.Text = "برون سپاری های ارسال شده که دریافت نشده اند";
								rdo3.Text = "همه برون سپاری های ارسال شده";
							}
							rdo4.Visible = false;
							rdo1.Checked = Convert.ToBoolean(JugArr[13][0]);
							rdo2.Checked = Convert.ToBoolean(JugArr[13][1]);
							rdo3.Checked = Convert.ToBoolean(JugArr[13][2]);
							break;
						case "کاربر سیستم":
							chkUser.Checked = Convert.ToBoolean(JugArr[14][0]);
							cmbUser.SelectedValue = int.Parse(JugArr[14][1]);
							Pnl_User.BringToFront();
							break;
					}
					// As in the other handlers, this is reached only when nothing above threw.
					Old_Item_Selected = ListKala.SelectedItem.ToString();
				}
				catch (Exception m)
				{
					FarsiMessageBox.MsgBox.ShowMessage(0, m.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
				}
			}

			/// <summary>
			/// Save side for ListKala, mirroring the handler's row and cell indices. Keep the two
			/// switches in step when adding or reordering items.
			/// </summary>
			private void Load_ListKala_Old_Item_Selected(string Old_Item_Selected1)
			{
				try
				{
					switch (Old_Item_Selected1)
					{
						case "نام کالا-مواد":
						case "نام طرفحساب":
							Pnl_Str.BringToFront();
							JugArr[0][0] = txtStr_Mosavi.Text;
							JugArr[0][1] = txtStr_Entebag_Aval.Text;
							JugArr[0][2] = txtStr_Entebag_Gesmati.Text;
							JugArr[0][3] = txtStr_Entebag_Tarkibi.Text;
							break;
						case "کد کالا-مواد":
						case "کد طرفحساب":
							Pnl_Str.BringToFront();
							JugArr[1][0] = txtStr_Mosavi.Text;
							JugArr[1][1] = txtStr_Entebag_Aval.Text;
							JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
							JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;
							break;
						// cmb.Text is saved as shown, matching how the handler restores it through
						// cmb.Text.
						case "گروه کالا-مواد":
							Pnl_Str.BringToFront();
							JugArr[2][0] = cmb.Text;
							break;
						case "شماره ارسال":
							Pnl_Number.BringToFront();
							JugArr[3][0] = txtNumber_Mosavi.Text;
							JugArr[3][1] = txtNumber_Bozorgtar.Text;
							JugArr[3][2] = txtNumber_Kochektar.Text;
							break;
						case "شرح ارسال":
							Pnl_Str.BringToFront();
							JugArr[4][0] = txtStr_Mosavi.Text;
							JugArr[4][1] = txtStr_Entebag_Aval.Text;
							JugArr[4][2] = txtStr_Entebag_Gesmati.Text;
							JugArr[4][3] = txtStr_Entebag_Tarkibi.Text;
							break;
						case "تعداد ارسال محصول":
							Pnl_Number.BringToFront();
							JugArr[5][0] = txtNumber_Mosavi.Text;
							JugArr[5][1] = txtNumber_Bozorgtar.Text;
							JugArr[5][2] = txtNumber_Kochektar.Text;
							break;
						case "نام محصول ارسالی":
							Pnl_Str.BringToFront();
							JugArr[6][0] = txtStr_Mosavi.Text;
							JugArr[6][1] = txtStr_Entebag_Aval.Text;
							JugArr[6][2] = txtStr_Entebag_Gesmati.Text;
							JugArr[6][3] = txtStr_Entebag_Tarkibi.Text;
							break;
						case "کد محصول ارسالی":
							Pnl_Number.BringToFront();
							JugArr[7][0] = txtNumber_Mosavi.Text;
							JugArr[7][1] = txtNumber_Bozorgtar.Text;
							JugArr[7][2] = txtNumber_Kochektar.Text;
							break;
						case "نام خط تولید":
							Pnl_Str.BringToFront();
							JugArr[8][0] = txtStr_Mosavi.Text;
							JugArr[8][1] = txtStr_Entebag_Aval.Text;
							JugArr[8][2] = txtStr_Entebag_Gesmati.Text;
							JugArr[8][3] = txtStr_Entebag_Tarkibi.Text;
							break;
						case "نام فرمول تولید":
							Pnl_Str.BringToFront();
							JugArr[9][0] = txtStr_Mosavi.Text;
							JugArr[9][1] = txtStr_Entebag_Aval.Text;
							JugArr[9][2] = txtStr_Entebag_Gesmati.Text;
							JugArr[9][3] = txtStr_Entebag_Tarkibi.Text;
							break;
						case "شماره فرمول تولید":
							Pnl_Number.BringToFront();
							JugArr[10][0] = txtNumber_Mosavi.Text;
							JugArr[10][1] = txtNumber_Bozorgtar.Text;
							JugArr[10][2] = txtNumber_Kochektar.Text;
							break;
						case "تاریخ ارسال":
							Pnl_Date.BringToFront();
							JugArr[11][0] = txtDate_Mosavi.Text;
							JugArr[11][1] = txtDate_Bozorgtar.Text;
							JugArr[11][2] = txtDate_Kochektar.Text;
							break;
						case "تاریخ ایجاد":
							Pnl_Date.BringToFront();
							JugArr[12][0] = txtDate_Mosavi.Text;
							JugArr[12][1] = txtDate_Bozorgtar.Text;
							JugArr[12][2] = txtDate_Kochektar.Text;
							break;
						case "وضعیت ارسال به تولیدها":
						case "وضعیت ارسال برون سپاری ها":
							Pnl_Rdo.BringToFront();
							rdo1.Text = "ارسال به تولیدهای دریافت شده";
							rdo2.Text = "ارسال به تولیدهای دریافت نشده";
							rdo3.Text = "همه ارسال به تولیدها";
							if (Type_Call_This_Page == "Send_BronSepari")
							{
								rdo1.Text = "برون سپاری های ارسال شده که دریافت شده اند";
								rdo2.Text = "برون سپاری های ارسال شده که دریافت نشده اند";
								rdo3.Text = "همه برون سپاری های ارسال شده";
							}
							// The three radio states go into row 13 as "True"/"False" text.
							JugArr[13][0] = rdo1.Checked.ToString();
							JugArr[13][1] = rdo2.Checked.ToString();
							JugArr[13][2] = rdo3.Checked.ToString();
							break;
						case "کاربر سیستم":
							Pnl_User.BringToFront();
							// Same two-cell user layout as in the other lists, written to row 14
							// here.
							JugArr[14][0] = chkUser.Checked.ToString();
							JugArr[14][1] = cmbUser.SelectedValue.ToString();
							break;
					}
				}
				catch (Exception m)
				{
					FarsiMessageBox.MsgBox.ShowMessage(0, m.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
				}
			}

			/// <summary>
			/// Same swap for ListDaryaft_Anboh over rows 0 to 10. This list has no radio-button
			/// item, so row 10 is the user row here.
			/// </summary>
			private void ListDaryaft_Anboh_SelectedIndexChanged(Object sender, EventArgs e)
			{
				try
				{
					if (ListDaryaft_Anboh.SelectedItem == null)
						return;
					Load_Daryaft_Anboh_Old_Item_Selected(Old_Item_Selected);
					switch (ListDaryaft_Anboh.SelectedItem.ToString())
					{
						// Each pair of alternate labels shares one row, so both names read and
						// write the same three number cells.
						case "شماره دریافت از تولید":
						case "شماره دریافت سپاری":
							Pnl_Number.BringToFront();
							txtNumber_Mosavi.Text = JugArr[0][0];
							txtNumber_Bozorgtar.Text = JugArr[0][1];
							txtNumber_Kochektar.Text = JugArr[0][2];
							break;
						// Row 1 is a separate number row from row 0, so the two pairs of labels
						// keep independent values.
						case "شماره ارسال به تولید":
						case "شماره ارسال برون سپاری":
							Pnl_Number.BringToFront();
							txtNumber_Mosavi.Text = JugArr[1][0];
							txtNumber_Bozorgtar.Text = JugArr[1][1];
							txtNumber_Kochektar.Text = JugArr[1][2];
							break;
						case "شرح دریافت":
							Pnl_Str.BringToFront();
							txtStr_Mosavi.Text = JugArr[2][0];
							txtStr_Entebag_Aval.Text = JugArr[2][1];
							txtStr_Entebag_Gesmati.Text = JugArr[2][2];
							txtStr_Entebag_Tarkibi.Text = JugArr[2][3];
							break;
						case "تعداد دریافت محصول":
							Pnl_Number.BringToFront();
							txtNumber_Mosavi.Text = JugArr[3][0];
							txtNumber_Bozorgtar.Text = JugArr[3][1];
							txtNumber_Kochektar.Text = JugArr[3][2];
							break;
						case "نام انبار دریافت محصول":
							Pnl_Str.BringToFront();
							txtStr_Mosavi.Text = JugArr[4][0];
							txtStr_Entebag_Aval.Text = JugArr[4][1];
							txtStr_Entebag_Gesmati.Text = JugArr[4][2];
							txtStr_Entebag_Tarkibi.Text = JugArr[4][3];
							break;
						case "نام محصول دریافتی":
							Pnl_Str.BringToFront();
							txtStr_Mosavi.Text = JugArr[5][0];
							txtStr_Entebag_Aval.Text = JugArr[5][1];
							txtStr_Entebag_Gesmati.Text = JugArr[5][2];
							txtStr_Entebag_Tarkibi.Text = JugArr[5][3];
							break;
						case "کد محصول دریافتی":
							Pnl_Number.BringToFront();
							txtNumber_Mosavi.Text = JugArr[6][0];
							txtNumber_Bozorgtar.Text = JugArr[6][1];
							txtNumber_Kochektar.Text = JugArr[6][2];
							break;
						case "نام خط تولید":
							Pnl_Str.BringToFront();
							txtStr_Mosavi.Text = JugArr[7][0];
							txtStr_Entebag_Aval.Text = JugArr[7][1];
							txtStr_Entebag_Gesmati.Text = JugArr[7][2];
							txtStr_Entebag_Tarkibi.Text = JugArr[7][3];
							break;
						case "تاریخ دریافت":
							Pnl_Date.BringToFront();
							txtDate_Mosavi.Text = JugArr[8][0];
							txtDate_Bozorgtar.Text = JugArr[8][1];
							txtDate_Kochektar.Text = JugArr[8][2];
							break;
						case "تاریخ ایجاد":
							Pnl_Date.BringToFront();
							txtDate_Mosavi.Text = JugArr[9][0];
							txtDate_Bozorgtar.Text = JugArr[9][1];
							txtDate_Kochektar.Text = JugArr[9][2];
							break;
						// Cell 0 is parsed with Convert.ToBoolean and cell 1 with int.Parse.
						// Anything written into row 10 must keep that text form.
						case "کاربر سیستم":
							chkUser.Checked = Convert.ToBoolean(JugArr[10][0]);
							cmbUser.SelectedValue = int.Parse(JugArr[10][1]);
							Pnl_User.BringToFront();
							break;
					}
					// Recorded last so that the next selection saves the controls under this
					// item's row.
					Old_Item_Selected = ListDaryaft_Anboh.SelectedItem.ToString();
				}
				catch (Exception m)
				{
					FarsiMessageBox.MsgBox.ShowMessage(0, m.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
				}
			}

			/// <summary>
			/// Save side for ListDaryaft_Anboh. Its row indices must stay equal to those in
			/// ListDaryaft_Anboh_SelectedIndexChanged, or values would come back under a different
			/// item.
			/// </summary>
			private void Load_Daryaft_Anboh_Old_Item_Selected(string Old_Item_Selected1)
			{
				try
				{
					switch (Old_Item_Selected1)
					{
						// Both labels write row 0, the same row the handler reads for either
						// label.
						case "شماره دریافت از تولید":
						case "شماره دریافت سپاری":
							Pnl_Number.BringToFront();
							JugArr[0][0] = txtNumber_Mosavi.Text;
							JugArr[0][1] = txtNumber_Bozorgtar.Text;
							JugArr[0][2] = txtNumber_Kochektar.Text;
							break;
						case "شماره ارسال به تولید":
						case "شماره ارسال برون سپاری":
							Pnl_Number.BringToFront();
							JugArr[1][0] = txtNumber_Mosavi.Text;
							JugArr[1][1] = txtNumber_Bozorgtar.Text;
							JugArr[1][2] = txtNumber_Kochektar.Text;
							break;
						case "شرح دریافت":
							Pnl_Str.BringToFront();
							JugArr[2][0] = txtStr_Mosavi.Text;
							JugArr[2][1] = txtStr_Entebag_Aval.Text;
							JugArr[2][2] = txtStr_Entebag_Gesmati.Text;
							JugArr[2][3] = txtStr_Entebag_Tarkibi.Text;
							break;
						case "تعداد دریافت محصول":
							Pnl_Number.BringToFront();
							JugArr[3][0] = txtNumber_Mosavi.Text;
							JugArr[3][1] = txtNumber_Bozorgtar.Text;
							JugArr[3][2] = txtNumber_Kochektar.Text;
							break;
						case "نام انبار دریافت محصول":
							Pnl_Str.BringToFront();
							JugArr[4][0] = txtStr_Mosavi.Text;
							JugArr[4][1] = txtStr_Entebag_Aval.Text;
							JugArr[4][2] = txtStr_Entebag_Gesmati.Text;
							JugArr[4][3] = txtStr_Entebag_Tarkibi.Text;
							break;
						case "نام محصول دریافتی":
							Pnl_Str.BringToFront();
							JugArr[5][0] = txtStr_Mosavi.Text;
							JugArr[5][1] = txtStr_Entebag_Aval.Text;
							JugArr[5][2] = txtStr_Entebag_Gesmati.Text;
							JugArr[5][3] = txtStr_Entebag_Tarkibi.Text;
							break;
						case "کد محصول دریافتی":
							Pnl_Number.BringToFront();
							JugArr[6][0] = txtNumber_Mosavi.Text;
							JugArr[6][1] = txtNumber_Bozorgtar.Text;
							JugArr[6][2] = txtNumber_Kochektar.Text;
							break;
						case "نام خط تولید":
							Pnl_Str.BringToFront();
							JugArr[7][0] = txtStr_Mosavi.Text;
							JugArr[7][1] = txtStr_Entebag_Aval.Text;
							JugArr[7][2] = txtStr_Entebag_Gesmati.Text;
							JugArr[7][3] = txtStr_Entebag_Tarkibi.Text;
							break;
						case "تاریخ دریافت":
							Pnl_Date.BringToFront();
							JugArr[8][0] = txtDate_Mosavi.Text;
							JugArr[8][1] = txtDate_Bozorgtar.Text;
							JugArr[8][2] = txtDate_Kochektar.Text;
							break;
						case "تاریخ ایجاد":
							Pnl_Date.BringToFront();
							JugArr[9][0] = txtDate_Mosavi.Text;
							JugArr[9][1] = txtDate_Bozorgtar.Text;
							JugArr[9][2] = txtDate_Kochektar.Text;
							break;
						// Same user-row save as in the other lists, writing row 10 here.
						case "کاربر سیستم":
							Pnl_User.BringToFront();
							JugArr[10][0] = chkUser.Checked.ToString();
							JugArr[10][1] = cmbUser.SelectedValue.ToString();
							break;
					}
				}
				catch (Exception m)
				{
					// Reports the failure and returns normally, so the calling handler continues
					// with loading the new item.
					FarsiMessageBox.MsgBox.ShowMessage(0, m.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
				}
			}
		}

	}

}
