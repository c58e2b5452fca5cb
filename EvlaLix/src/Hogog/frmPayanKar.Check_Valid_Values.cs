/*
 * Decides whether the form's current state may be saved, returning true only after every guard
 * passes and false at the first failing one. Checks run in a fixed order: the grid and month,
 * whether the loaded record changed, year-closing documents for the global fiscal year, the date
 * text, an optional single selected party, then each grid row against the database, and finally a
 * link from ID_tbl_Pyk1 to a tbl_PA1 entry. Failures show a right-aligned message and may move
 * focus, disable tools or make dg read-only. The shared dtSearch table is overwritten by each
 * query, and the loop counter i is a field rather than a local.
 */
using System;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Hogog
{
	public partial class frmPayanKar : Form
	{
		/// <summary>
		/// Each failure returns at once, so later checks never run and the user sees at most one
		/// message per call.
		/// </summary>
		private bool Check_Valid_Values()
		{
			try
			{
				// An empty grid fails silently here, with no message.
				if (dg.Rows.Count <= 0)
				{
					return false;
				}
				// A negative Current_Index_Mah is treated as no month chosen.
				if (Current_Index_Mah < 0)
				{
					MsgBox.ShowMessage(0, ".ماه انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
					return false;
				}
				// Only for an existing record (ID_tbl_Pyk1 > 0): if Chek_AllReady_Updated rejects
				// it against dt_Old_Update, the marker is set before Close() so the close path can
				// read it, and the form closes itself.
				if (ID_tbl_Pyk1 > 0 && !PayanKar_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Pyk1))
				{
					Close_This_Page_Without_Update = "Close_Without_Update";
					Close();
					return false;
				}
				// Any document of this type in the current fiscal year blocks saving;
				// btnView_Sanad is set enabled after Change_Enable_Tools(false) so it stays usable
				// whatever that call did to it.
				dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_PayanKar");
				if (dtSearch.Rows.Count > 0)
				{
					MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
					Change_Enable_Tools(false);
					btnView_Sanad.Enabled = true;
					return false;
				}
				// Same pattern as above for a second document type, checked only after the first
				// found nothing.
				dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_PayanKar");
				if (dtSearch.Rows.Count > 0)
				{
					MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
					Change_Enable_Tools(false);
					btnView_Sanad.Enabled = true;
					return false;
				}
				// Date checks run in two stages, a general validity check and then the fiscal-year
				// range; focus and selection go back to txtDt so the user can retype.
				if (Tarikh_Shamsi.Check_Date(txtDt.Text) == false)
				{
					MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
					txtDt.Focus();
					txtDt.SelectAll();
					return false;
				}
				if (Tarikh_Shamsi.Check_Date_With_SalMaly(txtDt.Text) == false)
				{
					MsgBox.ShowMessage(0, ".تاریخ در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
					txtDt.Focus();
					txtDt.SelectAll();
					return false;
				}
				// A single party is required only when chkTarafHesab is checked; both empty text
				// and "0" count as unselected.
				if (chkTarafHesab.Checked)
				{
					if (txtID_tbl_TarafHesab.Text == "" || txtID_tbl_TarafHesab.Text == "0")
					{
						MsgBox.ShowMessage(0, "جهت محاسبه پایانکار پرسنل انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						cmbName_TarafHesab.Focus();
						cmbName_TarafHesab.SelectAll();
						return false;
					}
					// long.Parse throws on non-numeric text, which ends in the catch block below
					// rather than in a specific message.
					dtSearch = PayanKar_Class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text));
					if (!(dtSearch.Rows.Count > 0))
					{
						MsgBox.ShowMessage(0, "پرسنل انتخاب شده جهت محاسبه پایانکار از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						cmbName_TarafHesab.Focus();
						cmbName_TarafHesab.SelectAll();
						return false;
					}
				}
				if (dg.Rows.Count <= 0)
				{
					MsgBox.ShowMessage(0, "جهت محاسبه پایانکار پرسنلی وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
					return false;
				}
				// Rows are checked in grid order and messages report i + 1, so the first grid row
				// is reported as row 1.
				i = 0;
				while (i < dg.Rows.Count)
				{
					dtSearch = PayanKar_Class.select("select ID_tbl_TarafHesab,Karmand_TarafHesab,State from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()));
					if (!(dtSearch.Rows.Count > 0))
					{
						MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1) + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						return false;
					}
					// Convert.ToBoolean on the column text accepts "True"/"False" in any case; an
					// empty string, as a database null gives, throws and is caught below.
					if (!Convert.ToBoolean(dtSearch.Rows[0]["Karmand_TarafHesab"].ToString()))
					{
						MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1) + " از لیست کارمندان سیستم خارج شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						return false;
					}
					if (!Convert.ToBoolean(dtSearch.Rows[0]["State"].ToString()))
					{
						MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1) + " به لیست سیاه رفته است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						return false;
					}
					// A zero or negative ID_tbl_Sdr_Hkm is treated as missing; a positive one is
					// then confirmed to exist in tbl_Sdr_Hkm.
					if (!(long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString()) > 0))
					{
						MsgBox.ShowMessage(0, " حکم پرسنلی برای پرسنل در ردیف " + (i + 1) + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						return false;
					}
					dtSearch = S1_Class.select("select N_Sdr_Hkm from tbl_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString()));
					if (!(dtSearch.Rows.Count > 0))
					{
						MsgBox.ShowMessage(0, " حکم پرسنلی برای پرسنل در ردیف " + (i + 1) + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						return false;
					}
					// NoAuto_Karkard must be strictly positive, so 0 fails as well as negatives.
					if (double.Parse(dg["NoAuto_Karkard", i].Value.ToString()) <= 0.0)
					{
						MsgBox.ShowMessage(0, " کارکرد نهایی پرسنل در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						return false;
					}
					// Thousands separators are stripped before parsing, e.g. "1,250,000" becomes
					// 1250000; zero or less fails.
					if (double.Parse(dg["Mbg", i].Value.ToString().Replace(",", "")) <= 0.0)
					{
						MsgBox.ShowMessage(0, " مبلغ محاسبه شده برای پرسنل در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						return false;
					}
					// Only for rows without an ID_tbl_Aglm_Pyk: any record for the same party in
					// this fiscal year with Mh at or after Current_Index_Mah blocks saving. For
					// example, with Current_Index_Mah = 5, a row with Mh 5 or 7 blocks and one
					// with Mh 4 does not. The first match's N_Pyk is shown.
					if (!(long.Parse(dg["ID_tbl_Aglm_Pyk", i].Value.ToString()) > 0))
					{
						dtSearch = S1_Class.select("select N_Pyk from tbl_Pyk \r\n                                        inner join tbl_Aglm_Pyk on tbl_Pyk.ID_tbl_Pyk=tbl_Aglm_Pyk.ID_tbl_Pyk\r\n                                        where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " and Mh>=" + Current_Index_Mah + " and tbl_Aglm_Pyk.ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()));
						if (dtSearch.Rows.Count > 0)
						{
							// The message is built from three lines joined with
							// Environment.NewLine.
							string text = " محاسبه پایانکار به شماره " + dtSearch.Rows[0]["N_Pyk"]?.ToString() + Environment.NewLine;
							text = text + " برای پرسنل " + dg["Name_TarafHesab", i].Value.ToString() + " در ردیف " + (i + 1) + " انجام شده است " + Environment.NewLine;
							text = text + ".امکان ثبت/ویرایش پایانکار برای ماه جاری وجود ندارد" + Environment.NewLine;
							MsgBox.ShowMessage(0, text, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
							Change_Enable_Tools(false);
							return false;
						}
					}
					// Looks up the account settings for the row's ID_tbl_VSzman in the current
					// year; rows are read from Rows[0] directly.
					dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pyk", "Check_Hsb_Sazm", long.Parse(dg["ID_tbl_VSzman", i].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPayanKar");
					// Three account pairs are required in turn, each needing a non-empty name and
					// an id other than "0"; a failure makes the whole grid read-only.
					if (dtSearch.Rows[0]["Name_tbl_Hesab_Zakhire_PayanKar"].ToString() == "" || dtSearch.Rows[0]["ID_tbl_Hesab_Zakhire_PayanKar"].ToString() == "0")
					{
						string text2 = " در آخرین حکم برای پرسنل ردیف " + (i + 1) + Environment.NewLine;
						text2 = text2 + " از سازمان، " + dtSearch.Rows[0]["Nam_VSzman"]?.ToString() + " استفاده شده است " + Environment.NewLine;
						text2 = text2 + ".و حساب ذخیره پایانکار تکمیل نشده است" + Environment.NewLine;
						MsgBox.ShowMessage(0, text2, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						dg.ReadOnly = true;
						return false;
					}
					// Second required pair.
					if (dtSearch.Rows[0]["Name_tbl_Hesab_Haz_PayanKar"].ToString() == "" || dtSearch.Rows[0]["ID_tbl_Hesab_Haz_PayanKar"].ToString() == "0")
					{
						string text3 = " در آخرین حکم برای پرسنل ردیف " + (i + 1) + Environment.NewLine;
						text3 = text3 + " از سازمان، " + dtSearch.Rows[0]["Nam_VSzman"]?.ToString() + " استفاده شده است " + Environment.NewLine;
						text3 = text3 + ".و حساب هزینه پایانکار تکمیل نشده است" + Environment.NewLine;
						MsgBox.ShowMessage(0, text3, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						dg.ReadOnly = true;
						return false;
					}
					// Third and last required pair before moving to the next row.
					if (dtSearch.Rows[0]["Name_tbl_Hesab_PayanKar_Pardakhtani"].ToString() == "" || dtSearch.Rows[0]["ID_tbl_Hesab_PayanKar_Pardakhtani"].ToString() == "0")
					{
						string text4 = " در آخرین حکم برای پرسنل ردیف " + (i + 1) + Environment.NewLine;
						text4 = text4 + " از سازمان، " + dtSearch.Rows[0]["Nam_VSzman"]?.ToString() + " استفاده شده است " + Environment.NewLine;
						text4 = text4 + ".و حساب پایانکار پرداختنی تکمیل نشده است" + Environment.NewLine;
						MsgBox.ShowMessage(0, text4, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						dg.ReadOnly = true;
						return false;
					}
					i++;
				}
				// Runs only after every row passes: if ID_tbl_Pyk1 is linked to a tbl_PA1 entry in
				// this year, editing is blocked, but viewing, deleting and btnPardakht1 stay
				// enabled.
				dtSearch = Pa_class.select("select tbl_Pyk.ID_tbl_PA1,N_PA1 from tbl_Pyk \r\n                           inner join tbl_PA1 on tbl_Pyk.ID_tbl_PA1=tbl_PA1.ID_tbl_PA1\r\n                           where ID_tbl_Pyk=" + ID_tbl_Pyk1 + " and tbl_Pyk.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
				if (dtSearch.Rows.Count > 0)
				{
					string text5 = " پرداختی گروهی به شماره " + dtSearch.Rows[0]["N_PA1"]?.ToString() + Environment.NewLine;
					text5 = text5 + " برای پایانکار جاری انجام شده است " + Environment.NewLine;
					text5 = text5 + ".امکان ثبت/ویرایش پایانکار وجود ندارد" + Environment.NewLine;
					MsgBox.ShowMessage(0, text5, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
					Change_Enable_Tools(false);
					dg.ReadOnly = true;
					btnView_Sanad.Enabled = true;
					btnDel.Enabled = true;
					btnPardakht1.Enabled = true;
					return false;
				}
				// The only path that returns true.
				return true;
			}
			catch (Exception ex)
			{
				// Any exception, whether a parse failure, a database error or a missing column, is
				// shown as its message and reported as a failed check.
				MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
				return false;
			}
		}
	}
}
