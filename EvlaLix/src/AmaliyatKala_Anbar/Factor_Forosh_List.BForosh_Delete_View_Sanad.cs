/*
 * Deletes a sales-return invoice selected in the dgBForosh grid, or opens its accounting voucher
 * for viewing. The delete handler first runs a chain of guard queries, each of which can stop it
 * with a message. These cover fiscal-year closing vouchers, user permission, the last stock count,
 * the last cost correction, finalized vouchers, paid installments, stock availability and
 * hand-added voucher lines. Only then, after the user confirms, does it remove the invoice's
 * voucher, items, files, costs, installments and any linked payment with its cheques. It commits
 * or rolls back the shared DataAccessLayer.objTrans at the end and always closes
 * DataAccessLayer.con1.
 */
using ClassLayer;
using DataLayer;
using FarsiMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Factor;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using EvlaLix.Amaliyat_Maly;

namespace EvlaLix.AmaliyatKala_Anbar
{
	public partial class Factor_Forosh_List : Form
	{
	/// <summary>
	/// Every guard returns early with a message, but the finally block still closes con1 on those
	/// paths. Any step that reports false is turned into an exception, so the catch block shows the
	/// message and rolls back objTrans if one is set.
	/// </summary>
	private void btnDel_BForosh_Click(object sender, EventArgs e)
		{
			if (this.dgBForosh.Rows.Count > 0)
			{
				try
				{              
					if (this.dgBForosh.Rows.Count > 0)
					{
						// Looks for a voucher of type Ekhtetamye in the current fiscal year; if
						// even one row comes back, deletion is refused because the year counts as
						// closed.
						this.dtSearch =ClassLayer.GlobalVars. Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "Factor_Forosh_List");
						if (this.dtSearch.Rows.Count > 0)
						{
							FarsiMessageBox.MsgBox.ShowMessage(0,".سال مالی بسته شده است",
"!خطا",
"تایید",
"بله",
"انصراف",
 MessageBoxButtons.OK,
 MessageBoxIcon.Exclamation,
 MessageBoxDefaultButton.Button1,
 MessageBoxOptions.RightAlign);
							return;
						}
						// Same lookup for type Bastan_HesabHaye_Sod_Zyany; its presence also
						// blocks deletion.
						this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "Factor_Forosh_List");
						if (this.dtSearch.Rows.Count > 0)
						{
							FarsiMessageBox.MsgBox.ShowMessage(0,".عملیات بستن حساب های سود و زیانی صورت گرفته است",
"!خطا",
"تایید",
"بله",
"انصراف",
 MessageBoxButtons.OK,
 MessageBoxIcon.Exclamation,
 MessageBoxDefaultButton.Button1,
 MessageBoxOptions.RightAlign);
							return;
						}
						// A null row from GetUserPermission means the user lacks the
						// itmBargast_Az_Forosh_Del right, and the handler stops here.
						DataRow dataRow = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Forosh_Del");
						if (dataRow == null)
						{
							FarsiMessageBox.MsgBox.ShowMessage(0,".کاربر مجوز دسترسی حذف فاکتور برگشت از فروش را ندارد",
"!خطا",
"تایید",
"بله",
"انصراف",
 MessageBoxButtons.OK,
 MessageBoxIcon.Exclamation,
 MessageBoxDefaultButton.Button1,
 MessageBoxOptions.RightAlign);
							return;
						}
						ClassLayer.ShamsiDate shamsiDate = new ClassLayer.ShamsiDate();
						// Takes the newest tbl_Anb_G row (highest ID_tbl_Anb_G) that has a nonzero
						// ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi. Its Dt is compared with the invoice
						// date.
						this.dtSearch = this.kala_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
						// The invoice's Dt_FBB and that Dt are passed to
						// Check_Date_IS_LowerEqual_Or_No; a false result blocks the delete. With
						// no such row the check is skipped.
						if (this.dtSearch.Rows.Count > 0 && !shamsiDate.Check_Date_IS_LowerEqual_Or_No(this.dgBForosh["Dt_FBB", this.dgBForosh.CurrentRow.Index].Value.ToString(), this.dtSearch.Rows[0]["Dt"].ToString()))
						{
							FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف وجود ندارد، فاکتور انتخاب شده قبل از آخرین انبارگردانی به ثبت رسیده است",
"خطا",
"تایید",
"بله",
"انصراف",
 MessageBoxButtons.OK,
 MessageBoxIcon.Exclamation,
 MessageBoxDefaultButton.Button1,
 MessageBoxOptions.RightAlign);
							return;
						}
						// Reads the End_Date of the latest tbl_ReC_Bah entry for this fiscal year.
						// The date test below works like the stock-count test, using End_Date
						// instead.
						this.dtSearch = this.s1_class.select("select top(1) End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
						if (this.dtSearch.Rows.Count > 0 && !shamsiDate.Check_Date_IS_LowerEqual_Or_No(this.dgBForosh["Dt_FBB", this.dgBForosh.CurrentRow.Index].Value.ToString(), this.dtSearch.Rows[0]["End_Date"].ToString()))
						{
							FarsiMessageBox.MsgBox.ShowMessage(0, "!امکان حذف فاکتور وجود ندارد، فاکتور قبل از آخرین اصلاح بهای تمام شده به ثبت رسیده است",
"خطا",
"تایید",
"بله",
"انصراف",
 MessageBoxButtons.OK,
 MessageBoxIcon.Exclamation,
 MessageBoxDefaultButton.Button1,
 MessageBoxOptions.RightAlign);
							return;
						}
						// The button captions are passed as plain text; the flow depends only on
						// the DialogResult returned, and deletion runs solely on DialogResult.No.
						DialogResult dlgResult = FarsiMessageBox.MsgBox.ShowMessage(0,"ردیف مورد نظر حذف می شود آیا مطمئن هستید",
"پرســـش",
"خیر",
"بله",
"انصراف",
 MessageBoxButtons.YesNo,
 MessageBoxIcon.Question,
 MessageBoxDefaultButton.Button2,
 MessageBoxOptions.RightAlign);
						if (dlgResult == DialogResult.No)
						{
							// Re-reads the invoice by ID_tbl_FBB within the fiscal year. If
							// another form already removed it, the user is told and nothing is
							// deleted.
							this.dtSearch = this.da_class.select(string.Concat(new string[]
							{
								"select ID_tbl_FBB,ID_tbl_G1,ID_tbl_PA from tbl_FBB where ID_tbl_FBB=",
								this.dgBForosh["ID_tbl_FBB", this.dgBForosh.CurrentRow.Index].Value.ToString(),
								" and ID_tbl_SalMaly=",
								GlobalVars.Global_ID_tbl_SalMaly.ToString()
							}));
							if (this.dtSearch.Rows.Count <= 0)
							{
                                FarsiMessageBox.MsgBox.ShowMessage(0,".فاکتور برگشت از فروش توسط فرم دیگری حذف شده است",
"خطا",
"تایید",
"بله",
"انصراف",
 MessageBoxButtons.OK,
 MessageBoxIcon.Exclamation,
 MessageBoxDefaultButton.Button1,
 MessageBoxOptions.RightAlign);
								return;
							}
							// JG1 is the installment-plan header and JPA the linked payment
							// record. Either may be 0, which decides later which parts are
							// deleted.
							long JG1 = long.Parse(this.dtSearch.Rows[0]["ID_tbl_G1"].ToString());
							long JPA = long.Parse(this.dtSearch.Rows[0]["ID_tbl_PA"].ToString());
							DataTable dtF_Aglm = new DataTable();
							// Jtrs and the Tr_ fields stay at their defaults when no tbl_PA row is
							// found, so Jtrs == 0 later selects the branch that skips payment
							// deletion.
							long Jtrs = 0L;
							string Tr_Dt = "";
							string Tr_Desc = "";
							string Tr_Jm = "";
							// The grid row is captured now so that this exact row is removed after
							// the commit.
							DataGridViewRow gvr = dgBForosh.Rows[dgBForosh.CurrentRow.Index];
							long JFBB = long.Parse(this.dgBForosh["ID_tbl_FBB", this.dgBForosh.CurrentRow.Index].Value.ToString());
							long JS1_dgBForosh = long.Parse(this.dgBForosh["ID_tbl_S1_dgBForosh", this.dgBForosh.CurrentRow.Index].Value.ToString());
							// Loads the payment record to get its own voucher id (ID_tbl_S1) and
							// descriptive fields.
							this.dtSearch = this.factor_Bargasht_AZ_Forosh_class.select("select * from tbl_PA \r\n                                                                                where ID_tbl_PA=" + JPA.ToString() + " AND tbl_PA.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
							if (this.dtSearch.Rows.Count > 0)
							{
								Jtrs = long.Parse(this.dtSearch.Rows[0]["ID_tbl_S1"].ToString());
								Tr_Dt = this.dtSearch.Rows[0]["Date_PA"].ToString();
								Tr_Desc = this.dtSearch.Rows[0]["Desc_PA"].ToString();
								Tr_Jm = this.dtSearch.Rows[0]["J_PA"].ToString();
								this.dtSearch = this.s1_class.select("select Vazyat_S1 from tbl_S1 where ID_tbl_S1=" + Jtrs.ToString()+ " AND tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
								// A payment voucher whose Vazyat_S1 is "دائم" is treated as
								// finalized and blocks deletion.
								if (this.dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
								{
                                    FarsiMessageBox.MsgBox.ShowMessage(0,".سند رسید پرداخت فاکتور انتخاب شده قطعی شده است، امکان حذف وجود ندارد",
"!خطا",
"تایید",
"بله",
"انصراف",
 MessageBoxButtons.OK,
 MessageBoxIcon.Exclamation,
 MessageBoxDefaultButton.Button1,
 MessageBoxOptions.RightAlign);
									return;
								}
							}
							// Any installment row of plan JG1 with a nonzero ID_tbl_D_P_A has a
							// payment recorded against it. One such row is enough to refuse the
							// delete.
							this.dtSearch = this.gest1_class.select("SELECT ID_tbl_D_P_A from tbl_G2 where ID_tbl_G1=" + JG1.ToString() + " AND tbl_G2.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
							for (int i = 0; i < this.dtSearch.Rows.Count; i++)
							{
								if (long.Parse(this.dtSearch.Rows[i]["ID_tbl_D_P_A"].ToString()) != 0L)
								{
									FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور برگشت از فروش انتخاب شده اقساط بندی شده و برای آن اقساط پرداختی صورت گرفته است، امکان حذف وجود ندارد",
"خطا",
"تایید",
"بله",
"انصراف",
 MessageBoxButtons.OK,
 MessageBoxIcon.Exclamation,
 MessageBoxDefaultButton.Button1,
 MessageBoxOptions.RightAlign);
									return;
								}
							}
							// Collects the invoice's item lines (tbl_F_Aglm rows with Type_tbl_F
							// 'tbl_FBB') with name, warehouse, price and Alw_To_Mnus. The rows
							// feed the stock checks below and the log text later.
							dtF_Aglm = this.Forosh_class.select("select ID_tbl_F_Aglm,Tedad,tbl_F_Aglm.ID_tbl_Kala,Name_Kala,ID_tbl_Anbar,Fi_Bed_Haz,Alw_To_Mnus\r\n                                                                   from tbl_F_Aglm\r\n                                                                   inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala\r\n                                                                   where tbl_F_Aglm.ID_tbl_F=" + JFBB.ToString() + " AND tbl_F_Aglm.Type_tbl_F=N'tbl_FBB'\r\n                                                                   AND tbl_F_Aglm.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Aglm asc");
							// The chkMnd_Kala_From_Rasid_Havale setting selects which stock check
							// runs. Either method returning false stops the delete, and each is
							// expected to show its own message.
							if (!Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
							{
								if (!this.Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber(dtF_Aglm))
								{
									return;
								}
							}
							else if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) && !this.Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1(dtF_Aglm))
							{
								return;
							}
							// Loads every line of the invoice's own voucher, joined to its header,
							// so both the finalized status and the origin of each line can be
							// checked.
							this.dtSearch = this.s1_class.select("select tbl_S1.ID_tbl_S1,tbl_S2.ID_tbl_S2,Bedehkar_S2,\r\n                                                        Code_Hsmt_S2,Created_By_Tb_N_S2, \r\n                                                        Vazyat_S1 \r\n                                                        from tbl_S2\r\n                                                        INNER JOIN tbl_S1 ON\r\n                                                        tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1\r\n                                                        where tbl_S2.ID_tbl_S1=" + JS1_dgBForosh.ToString() + " AND tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AND tbl_S2.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_S2 asc");
							// Rows[0] is read directly here; the voucher is expected to have at
							// least one line.
							if (this.dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
							{
                                FarsiMessageBox.MsgBox.ShowMessage(0,".سند فاکتور برگشت از فروش قطعی شده است، امکان حذف وجود ندارد",
"!خطا",
"تایید",
"بله",
"انصراف",
 MessageBoxButtons.OK,
 MessageBoxIcon.Exclamation,
 MessageBoxDefaultButton.Button1,
 MessageBoxOptions.RightAlign);
								return;
							}
							// Each line must have Created_By_Tb_N_S2 equal to "tbl_FBB". A single
							// line with any other value means it was added by hand, and the delete
							// is refused.
							for (int i = 0; i < this.dtSearch.Rows.Count; i++)
							{
								if (this.dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_FBB")
								{
									FarsiMessageBox.MsgBox.ShowMessage(0,"امکان حذف سند فاکتور برگشت از فروش وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است",
"!خطا",
"تایید",
"بله",
"انصراف",
 MessageBoxButtons.OK,
 MessageBoxIcon.Exclamation,
 MessageBoxDefaultButton.Button1,
 MessageBoxOptions.RightAlign);
									return;
								}
							}
							// These helper objects are reused for every cheque row in the loops
							// below, with their id fields reset on each pass.
							tbl_Khrj_Ch_Class c_class = new tbl_Khrj_Ch_Class();
							tbl_V_Khrj_Ch_Class v_Khrj_Ch_Class = new tbl_V_Khrj_Ch_Class();
							tbl_Daryaft_Chek_Class dc_class = new tbl_Daryaft_Chek_Class();
							// Deletion order for the invoice voucher is lines first, then its
							// attached files, then the header, followed by the invoice's items,
							// files and costs, and finally the invoice row itself.
							this.s2_class._ID_tbl_S1 = JS1_dgBForosh;
							if(!this.s2_class.Delete_By_ID_tbl_S1_Taransaction())
								throw  new  Exception();
							this.files_S1_class._ID_tbl = JS1_dgBForosh;
							this.files_S1_class._Typ_Tbl = "tbl_S1";
							if (! this.files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
								throw  new  Exception();
							this.s1_class._ID_tbl_S1 = JS1_dgBForosh;
							if (! this.s1_class.Delete_Taransaction())
								throw  new  Exception();
							this.Aglam_Factor_class._ID_tbl_F = JFBB;
							this.Aglam_Factor_class._Type_tbl_F = "tbl_FBB";
							if (! this.Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction())
								throw  new  Exception();
							this.files_Factor_class._ID_tbl_F = JFBB;
							this.files_Factor_class._Type_tbl_F = "tbl_FBB";
							if (! this.files_Factor_class.delete_By_ID_And_Type_tbl_F_Taransaction())
								throw  new  Exception();
							this.hazine_class._ID_tbl_F = JFBB;
							this.hazine_class._Type_tbl_F = "tbl_FBB";
							if (! this.hazine_class.Delete_BY_ID_Type_tbl_Factor_Taransaction())
								throw  new  Exception();
							this.factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = JFBB;
							if (! this.factor_Bargasht_AZ_Forosh_class.Delete_ID_tbl_FBB_Taransaction())
								throw  new  Exception();
							// The description is cleared first because log_class is a form field
							// and may still hold text from an earlier call.
							this.log_class._Log_Description = "";
							this.log_class._Log_Description = this.log_class._Log_Description + "*حذف فاکتور برگشت از فروش*" + Environment.NewLine;
							this.log_class._Log_Description += "شماره فاکتور  : " + this.dgBForosh["N_FBB", this.dgBForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
							this.log_class._Log_Description += "طرف حساب  : "+this.dgBForosh["Name_TarafHesab_dgBForosh", this.dgBForosh.CurrentRow.Index].Value.ToString()+ Environment.NewLine;
							this.log_class._Log_Description = this.log_class._Log_Description + "تاریخ  : " + this.dgBForosh["Dt_FBB", this.dgBForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
							this.log_class._Log_Description = this.log_class._Log_Description + "شماره دریافت  : " + JPA.ToString() + Environment.NewLine;
							this.log_class._Log_Description = this.log_class._Log_Description + "شماره تقسیط  : " + JG1.ToString() + Environment.NewLine;
							this.log_class._Log_Description = this.log_class._Log_Description + "مبلغ  : " + this.dgBForosh["J_F_FBB", this.dgBForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
							// Commas are stripped so the voucher id is logged without thousands
							// separators.
							this.log_class._Log_Description = this.log_class._Log_Description + "شماره عطف سند فاکتور  : " + this.dgBForosh["ID_tbl_S1_dgBForosh", this.dgBForosh.CurrentRow.Index].Value.ToString().Replace(",", "").Trim() + Environment.NewLine;
							this.log_class._Log_Description = this.log_class._Log_Description + "کاربر سیستم ثبت کننده  : " + this.dgBForosh["Username_dgBForosh", this.dgBForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
							string str_Log = "";
							// Builds one fragment per item as name, quantity and Fi_Bed_Haz. For
							// example, two items produce two "name qty… price… _" segments joined
							// in grid order.
							for (int i = 0; i < dtF_Aglm.Rows.Count; i++)
							{
								str_Log = str_Log + dtF_Aglm.Rows[i]["Name_Kala"].ToString() + " " + dtF_Aglm.Rows[i]["Tedad"].ToString() + "عدد " + dtF_Aglm.Rows[i]["Fi_Bed_Haz"].ToString() + "مبلغ _ ";
							}
							this.log_class._Log_Description += str_Log;
							this.log_class._Form_Name = "فرم لیست فاکتور برگشت از فروش";
							// The log row is inserted before the installments and payment are
							// removed, so a failure here also rolls back the deletions already
							// done.
							if (! this.log_class.insert1())
								throw  new  Exception();
							// Installment rows (tbl_G2) are removed before their plan header
							// (tbl_G1).
							this.gest2_class._ID_tbl_G1 = JG1;
							if (! this.gest2_class.Delete_By_ID_tbl_G1_Taransaction())
								throw  new  Exception();
							this.gest1_class._ID_tbl_G1 = JG1;
							if (! this.gest1_class.Delete_Taransaction())
								throw  new  Exception();
							// With no payment (JPA 0) or no payment voucher (Jtrs 0), the work is
							// committed here and the grid row is removed. The total and amount
							// labels are not changed on this path.
							if (JPA == 0L || Jtrs == 0L)
							{
								DataLayer.DataAccessLayer.objTrans.Commit();
								DataLayer.DataAccessLayer.objTrans.Dispose();
								DataLayer.DataAccessLayer.objTrans = null;
								this.dgBForosh.Rows.Remove(gvr);
								this.CheckButton_Enabled_Tab_BForosh();
							}
							else 
							{
								// Otherwise the payment's voucher is deleted the same way as the
								// invoice voucher: lines, files, then header.
								this.s2_class._ID_tbl_S1 = Jtrs;
								if (! this.s2_class.Delete_By_ID_tbl_S1_Taransaction())
									throw  new  Exception();
								this.files_S1_class._ID_tbl = Jtrs;
								this.files_S1_class._Typ_Tbl = "tbl_S1";
								if (! this.files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
									throw  new  Exception();
								this.s1_class._ID_tbl_S1 = Jtrs;
								if (! this.s1_class.Delete_Taransaction())
									throw  new  Exception();
								// For each paid cheque row linked to the payment, its detail rows
								// are deleted and the received cheque ID_tbl_D_Ch is marked unused
								// again (_Used_N_Ch = false).
								this.dtSearch = this.pardakht_Chek_class.select_Taransaction("select ID_tbl_P_Ch,ID_tbl_D_Ch from tbl_P_Ch where ID_tbl_PA=" + JPA.ToString() + " AND tbl_P_Ch.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
								for (int i = 0; i < this.dtSearch.Rows.Count; i++)
								{
									this.v_p_ch_class._ID_tbl_P_Ch = long.Parse(this.dtSearch.Rows[i]["ID_tbl_P_Ch"].ToString());
									if (! this.v_p_ch_class.Delete_By_ID_tbl_P_Ch_Taransaction())
										throw new Exception();
									this.chek_class._ID_tbl_D_Ch = int.Parse(this.dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
									this.chek_class._Used_N_Ch = false;
									if(!this.chek_class.Update_Used_N_Ch_Taransaction())
										throw new Exception();
								}
								// For each outgoing cheque linked to the payment, its detail rows
								// and the tbl_Khrj_Ch row are deleted, and the received cheque it
								// came from gets _Is_Khrj_Ch reset to false.
								this.dtSearch = this.s1_class.select_Taransaction("select ID_tbl_Daryaft_Chek,ID_tbl_Khrj_Ch from tbl_Khrj_Ch\r\n                                                        where ID_tbl_PA=" + JPA.ToString() + "AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
								for (int i = 0; i < this.dtSearch.Rows.Count; i++)
								{
									v_Khrj_Ch_Class._ID_tbl_Khrj_Ch = long.Parse(this.dtSearch.Rows[i]["ID_tbl_Khrj_Ch"].ToString());
									if (! v_Khrj_Ch_Class.Delete_By_ID_tbl_Khrj_Ch_Taransaction())
										throw new Exception();
									c_class._ID_tbl_Khrj_Ch = long.Parse(this.dtSearch.Rows[i]["ID_tbl_Khrj_Ch"].ToString());
									if (! c_class.Delete_Taransaction())
										throw  new  Exception();
									dc_class._ID_tbl_Daryaft_Chek = long.Parse(this.dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
									dc_class._Is_Khrj_Ch = false;
									if(! dc_class.Update_Is_Khrj_Ch_Taransaction())
										throw new Exception();
								}
								// The payment's cheque rows, Pa_h rows and files (typed "tbl_PA")
								// are removed before the tbl_PA header itself.
								this.pardakht_Chek_class._ID_tbl_PA = JPA;
								if (! this.pardakht_Chek_class.Delete_BY_ID_PA_Taransaction())
									throw  new  Exception();
								this.Pa_h_class._ID_tbl_PA = JPA;
								if (! this.Pa_h_class.Delete_By_ID_tbl_PA_Taransaction())
									throw  new  Exception();
								this.files_S1_class._ID_tbl = JPA;
								this.files_S1_class._Typ_Tbl = "tbl_PA";
								if (! this.files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
									throw  new  Exception();
								this.Pa_class._ID_tbl_PA = JPA;
								if (! this.Pa_class.Delete_Taransaction())
									throw  new  Exception();
              // Commits everything done since the first delete and clears objTrans, so the catch
              // block has nothing left to roll back.
              DataLayer.DataAccessLayer.objTrans.Commit();
              DataLayer.DataAccessLayer.objTrans.Dispose();
              DataLayer.DataAccessLayer.objTrans = null;
								// Counters are adjusted by hand rather than reloaded. For example,
								// a total of "12" becomes "11", and an amount of 5000 minus
								// J_F_FBB "1,200" (commas stripped) gives "3800".
								this.lblTotal_BForosh.Text = (long.Parse(this.lblTotal_BForosh.Text.Trim()) - 1L).ToString();
								this.lblTotal_Search_BForosh.Text = "0";
								this.lblMablagh_BForosh.Text = (double.Parse(this.lblMablagh_BForosh.Text.Trim()) - double.Parse(this.dgBForosh["J_F_FBB", this.dgBForosh.CurrentRow.Index].Value.ToString().Replace(",", ""))).ToString();
								this.dgBForosh.Rows.Remove(gvr);
								this.CheckButton_Enabled_Tab_BForosh();
							}
						}
					}
				}
				catch (Exception ex)
				{
					// Shows the failure message, then undoes all pending deletions on the shared
					// transaction if it is still open.
					FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
"خطا",
"تایید",
"بله",
"انصراف",
 MessageBoxButtons.OK,
 MessageBoxIcon.Exclamation,
 MessageBoxDefaultButton.Button1,
 MessageBoxOptions.RightAlign);
					if (DataLayer.DataAccessLayer.objTrans != null)
					{
            DataLayer.DataAccessLayer.objTrans.Rollback();
            DataLayer.DataAccessLayer.objTrans.Dispose();
            DataLayer.DataAccessLayer.objTrans = null;
					}
				}
				finally
				{
          // Runs on every exit path, including early returns from the guards.
          DataLayer.DataAccessLayer.con1.Close();
				}
			}
		}

		/// <summary>
		/// Opens the selected invoice's accounting voucher modally in frmSanad, using the grid's
		/// ID_tbl_S1_dgBForosh value. Nothing happens when the grid is empty.
		/// </summary>
		private void btnView_Sanad_BForosh_Click(object sender, EventArgs e)
		{
			if (this.dgBForosh.Rows.Count > 0)
			{
                new EvlaLix.Amaliyat_Maly.frmSanad(long.Parse(this.dgBForosh["ID_tbl_S1_dgBForosh", this.dgBForosh.CurrentRow.Index].Value.ToString()), "frmBargasht_AZ_Forosh", "").ShowDialog();
			}
		}
	}
}
