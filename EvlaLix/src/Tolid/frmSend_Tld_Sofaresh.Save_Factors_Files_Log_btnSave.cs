/*
 * Saves a tbl_Send_Tld_Sofaresh record from the form. It inserts a new record when
 * ID_tbl_Send_Tld_Sofaresh1 is 0 and edits the existing one otherwise. btnSave_Click validates the
 * form and checks that the production accounts are configured. It then writes the send and one
 * material row per dgMavad row, each priced from the item's latest stock figures. Next it writes a
 * voucher header (s1_class) with a project debit line and a warehouse credit line (s2_class),
 * followed by the invoice links, attachments and a log entry; the edit path hands those last three
 * to Save_Factors_Files_Log. Mablagh_Bahaye_Tamam_Shode is zeroed at the start of each save and
 * collects the rounded material cost that drives the voucher amounts, txtFi and the log. The work
 * ends with one Commit of DataLayer.DataAccessLayer.objTrans, or a Rollback in the catch block,
 * and con1 is always closed in finally.
 */
using System;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Tolid
{
	public partial class frmSend_Tld_Sofaresh : Form
	{
		/// <summary>
		/// Within the save's transaction: writes the send's invoice links and attachments again and logs the edit.
		/// </summary>
		private void Save_Factors_Files_Log()
		{
			// The send's id must be set before the delete, because the delete selects links by
			// this field; every invoice link of the send is removed here and rebuilt from dgFactor
			// below.
			this.Factors_send_class._ID_tbl_Send_Tld_Sofaresh = this.ID_tbl_Send_Tld_Sofaresh1;
			// A false return is turned into an exception so the caller's catch rolls back
			// everything written so far in this save, including the send and voucher changes.
			if (!this.Factors_send_class.Delete_By_ID_tbl_Send_Tld_Sofaresh_Taransaction())
			{
				throw new Exception();
			}
			// Writes one link per dgFactor row. An empty grid leaves the send with no invoice
			// links, because the old ones were already deleted above.
			for (int j = 0; j < this.dgFactor.Rows.Count; j++)
			{
				// Stamps the grid row with the send id so the grid matches what is stored.
				this.dgFactor["ID_tbl_F_STld_Sofaresh", j].Value = this.ID_tbl_Send_Tld_Sofaresh1.ToString();
				Factors_send_class._ID_tbl_Send_Tld_Sofaresh = this.ID_tbl_Send_Tld_Sofaresh1;
				// ID_tbl_F_Kh and ID_tbl_SalMaly_F must be numeric in every row; a null or
				// non-numeric cell throws, and the catch rolls back the whole save.
				Factors_send_class._ID_tbl_F_Kh = long.Parse(this.dgFactor["ID_tbl_F_Kh", j].Value.ToString());
				Factors_send_class._ID_tbl_SalMaly_F = int.Parse(this.dgFactor["ID_tbl_SalMaly_F", j].Value.ToString());
				Factors_send_class._ID_tbl_SalMaly = ClassLayer.GlobalVars.Global_ID_tbl_SalMaly;
				if (!Factors_send_class.Insert_Taransaction())
				{
					throw new Exception();
				}
			}
			int fileCount = 0;
			// Attachments are rewritten only when GlobalVars.dtPeyvast_Factors is not null; when
			// it is null the stored attachments of this send are left as they are.
			if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
			{
				this.files_F_class._ID_tbl_F = this.ID_tbl_Send_Tld_Sofaresh1;
				this.files_F_class._Type_tbl_F = "tbl_Send_Tld_Sofaresh";
				// Deletes the stored attachments with this id and the type
				// "tbl_Send_Tld_Sofaresh", so the rows of dtPeyvast_Factors fully replace them.
				if (!this.files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
				{
					throw new Exception();
				}
				// Every row of dtPeyvast_Factors becomes one attachment. An empty table therefore
				// leaves the send with none, since the delete above already ran.
				fileCount = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count;
				for (int k = 0; k < fileCount; k++)
				{
					this.files_F_class._Desc_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[k]["Desc_Files_F"].ToString();
					this.files_F_class._Extention_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[k]["Extention_Files_F"].ToString();
					// The Byte_Files_F cell is cast straight to byte[]; a DBNull or other type
					// throws InvalidCastException, which ends in the rollback.
					this.files_F_class._Byte_Files_F = (byte[])ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[k]["Byte_Files_F"];
					this.files_F_class._ID_tbl_F = this.ID_tbl_Send_Tld_Sofaresh1;
					this.files_F_class._Type_tbl_F = "tbl_Send_Tld_Sofaresh";
					if (!this.files_F_class.insert_Taransaction())
					{
						throw new Exception();
					}
				}
			}
			// The description is cleared first because log_class is a form field reused across
			// saves, and every line below appends to it.
			this.log_class._Log_Description = "";
			// logTitle, logKhat and the other locals all refer to the same log_class object, so
			// each step appends one labelled line to a single description.
			tbl_Log_Class logTitle = this.log_class;
			logTitle._Log_Description += "*ویرایش ارسال به تولید سفارشی*" + Environment.NewLine;
			tbl_Log_Class logKhat = this.log_class;
			logKhat._Log_Description = logKhat._Log_Description + "نام خط تولید : " + this.cmbKhat_Tld.Text.Trim() + Environment.NewLine;
			tbl_Log_Class logAnbar = this.log_class;
			logAnbar._Log_Description = logAnbar._Log_Description + "انبار مواد : " + this.cmbAnbar_Mavad.Text.Trim() + Environment.NewLine;
			tbl_Log_Class logNumber = this.log_class;
			logNumber._Log_Description = logNumber._Log_Description + "شماره ارسال : " + this.txtNumber_Send_Tld_Sofaresh.Text.Trim() + Environment.NewLine;
			tbl_Log_Class logHazine = this.log_class;
			// On edit the logged cost is the change, not the new total. For example, txtMblg_Haz
			// "1,800" with Old_Mablagh_Hazine 1500 logs 300.
			logHazine._Log_Description = logHazine._Log_Description + "مبلغ هزینه ها : " + (double.Parse(this.txtMblg_Haz.Text.Replace(",", "")) - this.Old_Mablagh_Hazine).ToString() + Environment.NewLine;
			tbl_Log_Class logTedad = this.log_class;
			logTedad._Log_Description = logTedad._Log_Description + "تعداد ارسال : " + this.txtTedad_Send_Tld_Sofaresh.Text + Environment.NewLine;
			// Builds one run of text for all material rows: name, quantity, then the Fi cell, with
			// each row ending in a separator. The Fi cells were rewritten by the pricing loop in
			// btnSave_Click before this runs.
			string mavadLog = "";
			for (int l = 0; l < this.dgMavad.Rows.Count; l++)
			{
				mavadLog = mavadLog + this.dgMavad["Name_Kala", l].Value.ToString() + " " + this.dgMavad["Tedad", l].Value.ToString() + "عدد " + this.dgMavad["Fi", l].Value.ToString() + "مبلغ _ ";
			}
			this.log_class._Log_Description += mavadLog;
			this.log_class._Form_Name = "فرم ارسال به تولید سفارشی";
			// The log is written last, so a failure here still throws and undoes the links and
			// attachments written above.
			if (!this.log_class.insert1())
			{
				throw new Exception();
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Holds the dgMavad indexes of rows newly inserted during this edit, so the catch can
			// set their ID_tbl_F_Aglm cells back to "0" if the transaction is rolled back.
			System.Collections.Generic.List<int> newMavadRows = new System.Collections.Generic.List<int>();
			try
			{
				base.Cursor = Cursors.WaitCursor;
				// Calc_Haz runs before the checks so that any values it sets are in place when
				// they are validated and saved.
				this.Calc_Haz();
				// The four checks run in order and the first failure ends the save: the cursor is
				// reset and nothing is written.
				if (!this.Check_TextBoxs())
				{
					base.Cursor = Cursors.Default;
				}
				else if (!this.Check_Factor())
				{
					base.Cursor = Cursors.Default;
				}
				else if (!this.Check_Mavad())
				{
					base.Cursor = Cursors.Default;
				}
				else if (!this.Check_Mnd_Kala())
				{
					base.Cursor = Cursors.Default;
				}
				else
				{
					// Loads the production account settings for the current fiscal year
					// (Global_ID_tbl_SalMaly). The row is kept in dtSetting_Hesab and used later
					// for the project debit line.
					this.dtSetting_Hesab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_Tld", 1L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");
					// An empty or "0" value in either ID_tbl_Hesab_Jaryan_Tld or
					// ID_tbl_Hesab_Hog_Tld stops the save with a message before anything is
					// written. Rows[0] requires the settings query to return a row; otherwise the
					// exception goes to the catch.
					if (this.dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jaryan_Tld"].ToString() == "" || this.dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jaryan_Tld"].ToString() == "0" || this.dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Hog_Tld"].ToString() == "" || this.dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Hog_Tld"].ToString() == "0")
					{
						FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت ارسال به تولید امکانپذیر نمی باشد، حساب های تولید را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						base.Cursor = Cursors.Default;
					}
					else
					{
						// The material cost is summed from zero on every attempt, so a retry after
						// a failed save does not add to an old total.
						this.Mablagh_Bahaye_Tamam_Shode = 0.0;
						// A send id of 0 means the send has not been stored yet, so this branch
						// inserts it. Any other value takes the edit branch.
						if (this.ID_tbl_Send_Tld_Sofaresh1 == 0L)
						{
							Send_sofaresh_class._Number_Send_Tld_Sofaresh = int.Parse(this.txtNumber_Send_Tld_Sofaresh.Text.Trim());
							Send_sofaresh_class._ID_tbl_Tld_Prj = long.Parse(this.txtID_tbl_Tld_Prj.Text.Trim());
							Send_sofaresh_class._ID_tbl_Kala_Product = long.Parse(this.txtID_tbl_Kala_Product.Text.Trim());
							// The voucher does not exist yet, so the send is stored with ID_tbl_S1
							// = 0 and linked by Update_ID_tbl_S1_Taransaction once the voucher is
							// inserted.
							Send_sofaresh_class._ID_tbl_S1 = 0L;
							Send_sofaresh_class._ID_tbl_Khat_Tld = int.Parse(this.cmbKhat_Tld.SelectedValue.ToString());
							Send_sofaresh_class._Dt_Begin = this.txtDt_Begin.Text.Trim();
							Send_sofaresh_class._Dt_End = this.txtDt_End.Text.Trim();
							Send_sofaresh_class._Dc_Send_Tld_Sofaresh = this.txtDc_Send_Tld_Sofaresh.Text.Trim();
							Send_sofaresh_class._Tedad_Send_Tld_Sofaresh = double.Parse(this.txtTedad_Send_Tld_Sofaresh.Text);
							Send_sofaresh_class._Mblg_Haz = double.Parse(this.txtMblg_Haz.Text);
							// The creation date is stored in the Shamsi calendar through
							// tarikh_shamsi, and the time is stored as 24-hour text.
							Send_sofaresh_class._Dt_C_Send_Tld_Sofaresh = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
							Send_sofaresh_class._Tm_C_Send_Tld_Sofaresh = DateTime.Now.ToString("HH:mm:ss");
							Send_sofaresh_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
							// Any insert or update returning false is turned into an exception so
							// the catch rolls back the transaction.
							if (!Send_sofaresh_class.Insert_Taransaction())
							{
								throw new Exception();
							}
							// The new send's id is read back by its number and fiscal year.
							// Rows[0] is taken, so this relies on a send number being unique
							// within a fiscal year.
							this.dtSearch = Send_sofaresh_class.select_Taransaction("select ID_tbl_Send_Tld_Sofaresh from tbl_Send_Tld_Sofaresh where Number_Send_Tld_Sofaresh=" + int.Parse(this.txtNumber_Send_Tld_Sofaresh.Text.Trim()).ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
							this.ID_tbl_Send_Tld_Sofaresh1 = int.Parse(this.dtSearch.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString());
							// Inserts one material row per dgMavad row. Each row is priced from
							// the item's stock figures, and the cost goes into
							// Mablagh_Bahaye_Tamam_Shode.
							for (int i = 0; i < this.dgMavad.Rows.Count; i++)
							{
								this.dgMavad["ID_tbl_Send_Tld_Sofaresh_dgMavad", i].Value = this.ID_tbl_Send_Tld_Sofaresh1.ToString();
								Aglam_Factor_class._ID_tbl_Kala = long.Parse(this.dgMavad["ID_tbl_Kala", i].Value.ToString().Trim());
								Aglam_Factor_class._ID_tbl_Anbar = int.Parse(this.cmbAnbar_Mavad.SelectedValue.ToString());
								Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(this.dgMavad["ID_tblVahede_Kala", i].Value.ToString().Trim());
								// Tedad_Radif_Str must hold one quantity per dgMavad row, in grid
								// order; a shorter array throws IndexOutOfRangeException here.
								Aglam_Factor_class._Tedad = this.Tedad_Radif_Str[i];
								Aglam_Factor_class._Fi_Bed_Haz = 0.0;
								Aglam_Factor_class._Fi_Ba_Takh = 0.0;
								Aglam_Factor_class._Fi_Ba_Haz = 0.0;
								Aglam_Factor_class._M_T_Radf_K = 0.0;
								Aglam_Factor_class._D_T_Radf_K = 0.0;
								Aglam_Factor_class._MA_Radf_K = double.Parse(this.dgMavad["Drsd_Afzayesh", i].Value.ToString().Trim());
								Aglam_Factor_class._AV_Radf_K = double.Parse(this.dgMavad["Drsd_Kahesh", i].Value.ToString().Trim());
								Aglam_Factor_class._M_AV_Radf_K = 0.0;
								Aglam_Factor_class._V_Asl = double.Parse(this.dgMavad["V_Asl", i].Value.ToString().Trim());
								Aglam_Factor_class._V_Fare = double.Parse(this.dgMavad["V_Fare", i].Value.ToString().Trim());
								Aglam_Factor_class._M_KHLS = 0.0;
								Aglam_Factor_class._Tedad_Sadere = this.Tedad_Radif_Str[i];
								// Two price sources are queried for every row:
								// Select_Last_Bah_Kala for the current stock balance, and
								// Select_Last_Bah_Kala_From_Eftetahye for the opening-balance
								// figures. The second is used only when the first returns no row.
								this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(this.dgMavad["ID_tbl_Kala", i].Value.ToString().Trim()), 0L, "", "frmSend_Tld_Sofaresh");
								this.dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(this.dgMavad["ID_tbl_Kala", i].Value.ToString().Trim()), 0L, "", "frmSend_Tld_Sofaresh");
								// When neither query returns a row, this row's Fi and Mablagh
								// cells stay unchanged and the row adds nothing to the total.
								if (this.dtSearch.Rows.Count > 0)
								{
									this.dgMavad["Fi", i].Value = this.dtSearch.Rows[0]["Mnd_Fi"].ToString();
									// Row amount = quantity × Mnd_Fi, rounded to a whole number.
									// For example, 3 × 1250.4 = 3751.2 gives 3751, which is
									// written to the grid.
									this.dgMavad["Mablagh", i].Value = Math.Round(this.Tedad_Radif_Str[i] * double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString()), 0).ToString();
									Aglam_Factor_class._Fi_Sadere = double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString());
									Aglam_Factor_class._Mablagh_Sadere = Math.Round(this.Tedad_Radif_Str[i] * double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString()), 0);
									// The remaining quantity after this send is the stock quantity
									// minus the row quantity; for example, 20 − 3 = 17.
									Aglam_Factor_class._Mnd_Megdar = double.Parse(this.dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - this.Tedad_Radif_Str[i];
									Aglam_Factor_class._Mnd_Fi = Math.Round(double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString()), 0);
									// The remaining value subtracts the unrounded row amount and
									// then rounds. For example, 25000 − 3751.2 = 21248.8 gives
									// 21249.
									Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(this.dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - this.Tedad_Radif_Str[i] * double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString()), 0);
									// The rounded row amount is added, so the total always equals
									// the sum of the Mablagh cells written above.
									this.Mablagh_Bahaye_Tamam_Shode += Math.Round(this.Tedad_Radif_Str[i] * double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString()), 0);
								}
								else if (this.dtSearch1.Rows.Count > 0)
								{
									// The opening-balance fallback uses Last_Bah_Tam_Kala as the
									// unit price and Avl_Td_Kala as the starting quantity. Unlike
									// the branch above, Mnd_Fi is stored unrounded here.
									this.dgMavad["Fi", i].Value = this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString();
									this.dgMavad["Mablagh", i].Value = Math.Round(this.Tedad_Radif_Str[i] * double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()), 0).ToString();
									Aglam_Factor_class._Fi_Sadere = double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
									Aglam_Factor_class._Mablagh_Sadere = Math.Round(this.Tedad_Radif_Str[i] * double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()), 0);
									Aglam_Factor_class._Mnd_Megdar = double.Parse(this.dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - this.Tedad_Radif_Str[i];
									Aglam_Factor_class._Mnd_Fi = double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
									Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(this.dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - this.Tedad_Radif_Str[i] * double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()), 0);
									this.Mablagh_Bahaye_Tamam_Shode += Math.Round(this.Tedad_Radif_Str[i] * double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()), 0);
								}
								// The row is tied to the send by the id and the table name
								// "tbl_Send_Tld_Sofaresh", and is stored with Spnd_tbl_F false.
								Aglam_Factor_class._ID_tbl_F = this.ID_tbl_Send_Tld_Sofaresh1;
								Aglam_Factor_class._Type_tbl_F = "tbl_Send_Tld_Sofaresh";
								Aglam_Factor_class._Spnd_tbl_F = false;
								// ID_tbl_F_Aglm_Ref_Sofa_Tld comes from a hidden grid column and
								// must parse as a number.
								Aglam_Factor_class._ID_tbl_F_Aglm_Ref_Sofa_Tld = long.Parse(this.dgMavad["ID_tbl_F_Aglm_Ref_Sofa_Tld", i].Value.ToString().Trim());
								if (!Aglam_Factor_class.Insert_Taransaction())
								{
									throw new Exception();
								}
								// Reads back the id of the row just inserted for this send and
								// stores it in the grid. On a later edit the row then counts as
								// existing (id > 0) and is updated rather than inserted again.
								this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Send_Tld_Sofaresh", "Last_ID_tbl_F_Aglm", this.ID_tbl_Send_Tld_Sofaresh1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSend_Tld_Sofaresh");
								this.dgMavad["ID_tbl_F_Aglm", i].Value = this.dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
							}
							// The total is shown before the voucher is built, because J_S1 below
							// parses it back from this text box.
							this.txtMablagh_Bahaye_Tamam_Shode.Text = this.Mablagh_Bahaye_Tamam_Shode.ToString();
							// Picks the voucher number: MAX(Number_S1) + 1 in the current fiscal
							// year, or 2 when the year has no voucher and MAX returns NULL (read
							// as ""). For example, a maximum of 57 gives 58.
							long numberS1 = 0L;
							int repeat = 1;
							while (repeat == 1)
							{
								this.dtSearch = this.s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
								if (this.dtSearch.Rows.Count > 0 && !(this.dtSearch.Rows[0]["Last_Number_S1"].ToString() == ""))
								{
									numberS1 = long.Parse(this.dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1L;
								}
								else
								{
									numberS1 = 2L;
								}
								// The loop ends as soon as the candidate number is not found in
								// tbl_S1 for this year; while it is found, the number is computed
								// again.
								this.dtSearch = this.s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + numberS1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
								if (this.dtSearch.Rows.Count > 0)
								{
									repeat = 1;
								}
								else
								{
									repeat = 0;
								}
							}
							repeat = 1;
							// The voucher id comes from a sequence per fiscal year. For example,
							// fiscal year id 3 uses Seq_ID_tbl_S1_3.
							while (repeat == 1)
							{
								string seqName = "Seq_ID_tbl_S1_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();
								this.dtSearch = this.s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + seqName + " AS Last_ID_tbl_S1");
								if (this.dtSearch.Rows.Count > 0)
								{
									// A value already present in tbl_S1 for this year is discarded
									// (Variable_ID_tbl_S1 set to 0) and the next sequence value is
									// drawn.
									this.Variable_ID_tbl_S1 = long.Parse(this.dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
									this.dtSearch = this.s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + this.Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
									if (this.dtSearch.Rows.Count > 0)
									{
										repeat = 1;
										this.Variable_ID_tbl_S1 = 0L;
									}
									else
									{
										repeat = 0;
									}
								}
								else
								{
									// If the sequence query returns no row, the handler shows an
									// error and returns before any commit; finally still closes
									// con1.
									FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
									base.Cursor = Cursors.Default;
									return;
								}
							}
							// The chosen id is shown on the form and used as the key of the
							// voucher header and of both lines below.
							this.txtID_tbl_S1.Text = this.Variable_ID_tbl_S1.ToString();
							this.s1_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
							this.s1_class._Number_S1 = numberS1;
							this.s1_class._Date_S1 = this.txtDt_Begin.Text;
							this.s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
							this.s1_class._Desc_S1 = " ارسال به تولید سفارشی به شماره " + this.txtNumber_Send_Tld_Sofaresh.Text + " - به خط تولید " + this.cmbKhat_Tld.Text;
							this.s1_class._Type_ES1 = "Sayer";
							this.s1_class._Type_S1 = "سایر سیستم ها";
							this.s1_class._Vazyat_S1 = "موقت";
							// The voucher amount is the material cost plus the costs, with
							// thousands commas removed. For example, 3751 + "1,500" = 5251.
							this.s1_class._J_S1 = double.Parse(this.txtMablagh_Bahaye_Tamam_Shode.Text.Trim().Replace(",", "")) + double.Parse(this.txtMblg_Haz.Text.Trim().Replace(",", ""));
							this.s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
							this.s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
							this.s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
							if (!this.s1_class.Insert_Taransaction())
							{
								throw new Exception();
							}
							// Links the stored send to the voucher now that the voucher id exists.
							Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = this.ID_tbl_Send_Tld_Sofaresh1;
							Send_sofaresh_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
							if (!Send_sofaresh_class.Update_ID_tbl_S1_Taransaction())
							{
								throw new Exception();
							}
							// The project line is named from tbl_Tld_Prj, while its code comes
							// from txtCode_Tld_Prj.
							this.dtSearch = this.s1_class.select_Taransaction("select Name_Tld_Prj from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + long.Parse(this.txtID_tbl_Tld_Prj.Text).ToString());
							this.s2_class._Name_Hst_S2 = this.dtSearch.Rows[0]["Name_Tld_Prj"].ToString();
							this.s2_class._Code_Hst_S2 = this.txtCode_Tld_Prj.Text.Trim();
							this.s2_class._Name_HsMt_S2 = this.dtSetting_Hesab.Rows[0]["Nam_Moen_Jaryan_Tld"].ToString();
							this.s2_class._Code_HsMt_S2 = this.dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString();
							// The account code levels are derived from Cd_Moen_Jaryan_Tld: the
							// full code, then its first four and first two characters. A code
							// shorter than four characters makes Substring throw, and the save
							// rolls back.
							this.s2_class._Code_HsKt_S2 = this.dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString().Substring(0, 4);
							this.s2_class._Code_HsGt_S2 = this.dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString().Substring(0, 2);
							this.s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tld_Prj";
							this.s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(this.txtID_tbl_Tld_Prj.Text);
							this.s2_class._Desc_S2 = " حساب پروژه بنام " + this.cmbName_Tld_Prj.Text + " در ارسال به تولید سفارشی به شماره " + this.txtNumber_Send_Tld_Sofaresh.Text + " - به خط تولید " + this.cmbKhat_Tld.Text;
							// The project line is debited with material cost plus costs; with the
							// figures above that is 3751 + 1500 = 5251.
							this.s2_class._Bedehkar_S2 = this.Mablagh_Bahaye_Tamam_Shode + double.Parse(this.txtMblg_Haz.Text.Trim().Replace(",", ""));
							this.s2_class._Bestankar_S2 = 0.0;
							this.s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
							this.s2_class._Create_By_Frm_P_s2 = "فرم ارسال به تولید سفارشی";
							this.s2_class._Created_By_Tb_N_S2 = "tbl_Send_Tld_Sofaresh";
							this.s2_class._Created_By_Tb_I_S2 = this.ID_tbl_Send_Tld_Sofaresh1;
							if (!this.s2_class.Insert_Taransaction())
							{
								throw new Exception();
							}
							// The warehouse credit line is written only when the total is not
							// negative. A total of exactly 0 still writes a line with a zero
							// credit.
							if (this.Mablagh_Bahaye_Tamam_Shode >= 0.0)
							{
								// The warehouse account is found by joining tbl_Anbar to
								// tbl_Sarfasl on Code_Hesab_Sarfasl_Moein_Anbar for the warehouse
								// chosen in cmbAnbar_Mavad. Rows[0] requires that account to
								// exist.
								this.dtSearch = this.s2_class.select_Taransaction("select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar \r\n                                                 inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl\r\n                                                 where ID_tbl_Anbar=" + int.Parse(this.cmbAnbar_Mavad.SelectedValue.ToString()).ToString());
								this.s2_class._Name_Hst_S2 = this.dtSearch.Rows[0]["Name_Anbar"].ToString();
								this.s2_class._Code_Hst_S2 = this.dtSearch.Rows[0]["Code_Anbar"].ToString();
								this.s2_class._Name_HsMt_S2 = this.dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
								this.s2_class._Code_HsMt_S2 = this.dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
								this.s2_class._Code_HsKt_S2 = this.dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
								this.s2_class._Code_HsGt_S2 = this.dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
								this.s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
								this.s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(this.dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
								this.s2_class._Desc_S2 = " کسر از موجودی مواد در ارسال به تولید سفارشی به شماره " + this.txtNumber_Send_Tld_Sofaresh.Text + " - به خط تولید " + this.cmbKhat_Tld.Text;
								this.s2_class._Bedehkar_S2 = 0.0;
								// Only the material cost is credited to the warehouse; the costs
								// appear only on the project debit.
								this.s2_class._Bestankar_S2 = this.Mablagh_Bahaye_Tamam_Shode;
								this.s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
								this.s2_class._Create_By_Frm_P_s2 = "فرم ارسال به تولید سفارشی";
								this.s2_class._Created_By_Tb_N_S2 = "tbl_Send_Tld_Sofaresh";
								this.s2_class._Created_By_Tb_I_S2 = this.ID_tbl_Send_Tld_Sofaresh1;
								if (!this.s2_class.Insert_Taransaction())
								{
									throw new Exception();
								}
							}
							// For a new send the invoice links are inserted directly, with no
							// delete first, because the send has no links yet.
							for (int j = 0; j < this.dgFactor.Rows.Count; j++)
							{
								this.dgFactor["ID_tbl_F_STld_Sofaresh", j].Value = this.ID_tbl_Send_Tld_Sofaresh1.ToString();
								Factors_send_class._ID_tbl_Send_Tld_Sofaresh = this.ID_tbl_Send_Tld_Sofaresh1;
								Factors_send_class._ID_tbl_F_Kh = long.Parse(this.dgFactor["ID_tbl_F_Kh", j].Value.ToString());
								Factors_send_class._ID_tbl_SalMaly_F = int.Parse(this.dgFactor["ID_tbl_SalMaly_F", j].Value.ToString());
								Factors_send_class._ID_tbl_SalMaly = ClassLayer.GlobalVars.Global_ID_tbl_SalMaly;
								if (!Factors_send_class.Insert_Taransaction())
								{
									throw new Exception();
								}
							}
							int fileCount = 0;
							// A null dtPeyvast_Factors means the new send gets no attachments.
							if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
							{
								fileCount = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count;
								for (int k = 0; k < fileCount; k++)
								{
									files_F_class._Desc_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[k]["Desc_Files_F"].ToString();
									files_F_class._Extention_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[k]["Extention_Files_F"].ToString();
									files_F_class._Byte_Files_F = (byte[])ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[k]["Byte_Files_F"];
									files_F_class._ID_tbl_F = this.ID_tbl_Send_Tld_Sofaresh1;
									files_F_class._Type_tbl_F = "tbl_Send_Tld_Sofaresh";
									if (!files_F_class.insert_Taransaction())
									{
										throw new Exception();
									}
								}
							}
							// Unit price = (material cost + costs) / send quantity. For example,
							// (3751 + 1500) / 10 = 525.1. These are double operations, so a
							// quantity of 0 gives Infinity or NaN rather than an exception.
							this.txtFi.Text = ((this.Mablagh_Bahaye_Tamam_Shode + double.Parse(this.txtMblg_Haz.Text.Replace(",", ""))) / double.Parse(this.txtTedad_Send_Tld_Sofaresh.Text)).ToString();
							this.log_class._Log_Description = "";
							// As in Save_Factors_Files_Log, these locals are the same log_class
							// object and each line appends to its description; the new path logs
							// the full cost figure, not a difference.
							tbl_Log_Class logTitle = this.log_class;
							logTitle._Log_Description += "*ارسال به تولید سفارشی*" + Environment.NewLine;
							tbl_Log_Class logKhat = this.log_class;
							logKhat._Log_Description = logKhat._Log_Description + "نام خط تولید : " + this.cmbKhat_Tld.Text.Trim() + Environment.NewLine;
							tbl_Log_Class logAnbar = this.log_class;
							logAnbar._Log_Description = logAnbar._Log_Description + "انبار مواد : " + this.cmbAnbar_Mavad.Text.Trim() + Environment.NewLine;
							tbl_Log_Class logNumber = this.log_class;
							logNumber._Log_Description = logNumber._Log_Description + "شماره ارسال : " + this.txtNumber_Send_Tld_Sofaresh.Text.Trim() + Environment.NewLine;
							tbl_Log_Class logHazine = this.log_class;
							logHazine._Log_Description = logHazine._Log_Description + "مبلغ هزینه ها : " + this.txtMblg_Haz.Text + Environment.NewLine;
							tbl_Log_Class logTedad = this.log_class;
							logTedad._Log_Description = logTedad._Log_Description + "تعداد ارسال : " + this.txtTedad_Send_Tld_Sofaresh.Text + Environment.NewLine;
							string mavadLog = "";
							for (int l = 0; l < this.dgMavad.Rows.Count; l++)
							{
								mavadLog = mavadLog + this.dgMavad["Name_Kala", l].Value.ToString() + " " + this.dgMavad["Tedad", l].Value.ToString() + "عدد " + this.dgMavad["Fi", l].Value.ToString() + "مبلغ _ ";
							}
							this.log_class._Log_Description += mavadLog;
							this.log_class._Form_Name = "فرم ارسال به تولید سفارشی";
							if (!this.log_class.insert1())
							{
								throw new Exception();
							}
							// After the commit the transaction is disposed and set to null, so the
							// catch's null check and the next save do not see a finished
							// transaction.
							DataLayer.DataAccessLayer.objTrans.Commit();
							DataLayer.DataAccessLayer.objTrans.Dispose();
							DataLayer.DataAccessLayer.objTrans = null;
							this.LState.Text = "ارسال به تولید سفارشی ثبت گردید.";
							// Save_Final_Factor records whether the last save succeeded; the catch
							// sets it to "Not_Saved".
							this.Save_Final_Factor = "Is_Saved";
							// Re-runs the grid's cell-end-edit handler with null arguments, after
							// the loop above rewrote the Fi and Mablagh cells.
							this.dgMavad_CellEndEdit(null, null);
							this.Load_Dt();
							base.Cursor = Cursors.Default;
						}
						else if (this.ID_tbl_Send_Tld_Sofaresh1 != 0L)
						{
							// Edit path: updates the stored send in place using the same form
							// values.
							Send_sofaresh_class._Number_Send_Tld_Sofaresh = int.Parse(this.txtNumber_Send_Tld_Sofaresh.Text.Trim());
							Send_sofaresh_class._ID_tbl_Tld_Prj = long.Parse(this.txtID_tbl_Tld_Prj.Text.Trim());
							Send_sofaresh_class._ID_tbl_Kala_Product = long.Parse(this.txtID_tbl_Kala_Product.Text.Trim());
							// Keeps the voucher id currently held in Variable_ID_tbl_S1, which may
							// be 0 if the send has no voucher.
							Send_sofaresh_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
							Send_sofaresh_class._ID_tbl_Khat_Tld = int.Parse(this.cmbKhat_Tld.SelectedValue.ToString());
							Send_sofaresh_class._Dt_Begin = this.txtDt_Begin.Text.Trim();
							Send_sofaresh_class._Dt_End = this.txtDt_End.Text.Trim();
							Send_sofaresh_class._Dc_Send_Tld_Sofaresh = this.txtDc_Send_Tld_Sofaresh.Text.Trim();
							Send_sofaresh_class._Tedad_Send_Tld_Sofaresh = double.Parse(this.txtTedad_Send_Tld_Sofaresh.Text);
							// On edit, Mblg_Haz is stored as the change from the previous costs.
							// For example, 1800 − Old_Mablagh_Hazine 1500 = 300.
							Send_sofaresh_class._Mblg_Haz = double.Parse(this.txtMblg_Haz.Text) - this.Old_Mablagh_Hazine;
							Send_sofaresh_class._Dt_C_Send_Tld_Sofaresh = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
							Send_sofaresh_class._Tm_C_Send_Tld_Sofaresh = DateTime.Now.ToString("HH:mm:ss");
							Send_sofaresh_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
							Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = this.ID_tbl_Send_Tld_Sofaresh1;
							if (!Send_sofaresh_class.Update_Taransaction())
							{
								throw new Exception();
							}
							// A second update stamps the last-update date and time on the send.
							Send_sofaresh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
							Send_sofaresh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
							Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = this.ID_tbl_Send_Tld_Sofaresh1;
							if (!Send_sofaresh_class.Update_LastUp_Taransaction())
							{
								throw new Exception();
							}
							// Every row is visited. Rows whose Spnd_tbl_F cell is true are skipped
							// and add nothing to the total; the cell text must be "True" or
							// "False", or Convert.ToBoolean throws.
							for (int m = 0; m < this.dgMavad.Rows.Count; m++)
							{
								if (Convert.ToBoolean(this.dgMavad["Spnd_tbl_F", m].Value.ToString()))
								{
									continue;
								}
								// An ID_tbl_F_Aglm of 0 or less marks a row added during this
								// edit. Such a row is inserted and priced exactly as on the new
								// path.
								if (long.Parse(this.dgMavad["ID_tbl_F_Aglm", m].Value.ToString()) <= 0L)
								{
									this.dgMavad["ID_tbl_Send_Tld_Sofaresh_dgMavad", m].Value = this.ID_tbl_Send_Tld_Sofaresh1.ToString();
									Aglam_Factor_class._ID_tbl_Kala = long.Parse(this.dgMavad["ID_tbl_Kala", m].Value.ToString().Trim());
									Aglam_Factor_class._ID_tbl_Anbar = int.Parse(this.cmbAnbar_Mavad.SelectedValue.ToString());
									Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(this.dgMavad["ID_tblVahede_Kala", m].Value.ToString().Trim());
									Aglam_Factor_class._Tedad = this.Tedad_Radif_Str[m];
									Aglam_Factor_class._Fi_Bed_Haz = 0.0;
									Aglam_Factor_class._Fi_Ba_Takh = 0.0;
									Aglam_Factor_class._Fi_Ba_Haz = 0.0;
									Aglam_Factor_class._M_T_Radf_K = 0.0;
									Aglam_Factor_class._D_T_Radf_K = 0.0;
									Aglam_Factor_class._MA_Radf_K = double.Parse(this.dgMavad["Drsd_Afzayesh", m].Value.ToString().Trim());
									Aglam_Factor_class._AV_Radf_K = double.Parse(this.dgMavad["Drsd_Kahesh", m].Value.ToString().Trim());
									Aglam_Factor_class._M_AV_Radf_K = 0.0;
									Aglam_Factor_class._V_Asl = double.Parse(this.dgMavad["V_Asl", m].Value.ToString().Trim());
									Aglam_Factor_class._V_Fare = double.Parse(this.dgMavad["V_Fare", m].Value.ToString().Trim());
									Aglam_Factor_class._M_KHLS = 0.0;
									Aglam_Factor_class._Tedad_Sadere = this.Tedad_Radif_Str[m];
									this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(this.dgMavad["ID_tbl_Kala", m].Value.ToString().Trim()), 0L, "", "frmSend_Tld_Sofaresh");
									this.dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(this.dgMavad["ID_tbl_Kala", m].Value.ToString().Trim()), 0L, "", "frmSend_Tld_Sofaresh");
									if (this.dtSearch.Rows.Count > 0)
									{
										this.dgMavad["Fi", m].Value = this.dtSearch.Rows[0]["Mnd_Fi"].ToString();
										this.dgMavad["Mablagh", m].Value = Math.Round(this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString()), 0).ToString();
										Aglam_Factor_class._Fi_Sadere = double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString());
										Aglam_Factor_class._Mablagh_Sadere = Math.Round(this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString()), 0);
										Aglam_Factor_class._Mnd_Megdar = double.Parse(this.dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - this.Tedad_Radif_Str[m];
										Aglam_Factor_class._Mnd_Fi = Math.Round(double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString()), 0);
										Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(this.dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString()), 0);
										this.Mablagh_Bahaye_Tamam_Shode += Math.Round(this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString()), 0);
									}
									else if (this.dtSearch1.Rows.Count > 0)
									{
										this.dgMavad["Fi", m].Value = this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString();
										this.dgMavad["Mablagh", m].Value = Math.Round(this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()), 0).ToString();
										Aglam_Factor_class._Fi_Sadere = double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
										Aglam_Factor_class._Mablagh_Sadere = Math.Round(this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()), 0);
										Aglam_Factor_class._Mnd_Megdar = double.Parse(this.dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - this.Tedad_Radif_Str[m];
										Aglam_Factor_class._Mnd_Fi = double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
										Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(this.dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()), 0);
										this.Mablagh_Bahaye_Tamam_Shode += Math.Round(this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()), 0);
									}
									Aglam_Factor_class._ID_tbl_F = this.ID_tbl_Send_Tld_Sofaresh1;
									Aglam_Factor_class._Type_tbl_F = "tbl_Send_Tld_Sofaresh";
									Aglam_Factor_class._Spnd_tbl_F = false;
									// The new row is linked to the same send id; as on the new
									// path, ID_tbl_F_Aglm_Ref_Sofa_Tld must be numeric.
									Aglam_Factor_class._ID_tbl_F_Aglm_Ref_Sofa_Tld = long.Parse(this.dgMavad["ID_tbl_F_Aglm_Ref_Sofa_Tld", m].Value.ToString().Trim());
									if (!Aglam_Factor_class.Insert_Taransaction())
									{
										throw new Exception();
									}
									// The inserted row's id is written back into the grid so a
									// retry or later edit updates it rather than inserting it
									// again.
									this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Send_Tld_Sofaresh", "Last_ID_tbl_F_Aglm", this.ID_tbl_Send_Tld_Sofaresh1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSend_Tld_Sofaresh");
									this.dgMavad["ID_tbl_F_Aglm", m].Value = this.dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
									// Recorded so the catch can reset this row's id to "0" if the
									// transaction rolls back and the id no longer exists.
									newMavadRows.Add(m);
									continue;
								}
								else
								{
									// An existing row is updated in place. Its quantity and price
									// fields are recomputed from the current grid and stock
									// figures.
									Aglam_Factor_class._ID_tbl_Kala = long.Parse(this.dgMavad["ID_tbl_Kala", m].Value.ToString().Trim());
									Aglam_Factor_class._ID_tbl_Anbar = int.Parse(this.cmbAnbar_Mavad.SelectedValue.ToString());
									Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(this.dgMavad["ID_tblVahede_Kala", m].Value.ToString().Trim());
									Aglam_Factor_class._Tedad = this.Tedad_Radif_Str[m];
									Aglam_Factor_class._Fi_Bed_Haz = 0.0;
									Aglam_Factor_class._Fi_Ba_Takh = 0.0;
									Aglam_Factor_class._Fi_Ba_Haz = 0.0;
									Aglam_Factor_class._M_T_Radf_K = 0.0;
									Aglam_Factor_class._D_T_Radf_K = 0.0;
									Aglam_Factor_class._MA_Radf_K = double.Parse(this.dgMavad["Drsd_Afzayesh", m].Value.ToString().Trim());
									Aglam_Factor_class._AV_Radf_K = double.Parse(this.dgMavad["Drsd_Kahesh", m].Value.ToString().Trim());
									Aglam_Factor_class._M_AV_Radf_K = 0.0;
									Aglam_Factor_class._V_Asl = double.Parse(this.dgMavad["V_Asl", m].Value.ToString().Trim());
									Aglam_Factor_class._V_Fare = double.Parse(this.dgMavad["V_Fare", m].Value.ToString().Trim());
									Aglam_Factor_class._M_KHLS = 0.0;
									Aglam_Factor_class._Tedad_Sadere = this.Tedad_Radif_Str[m];
									// Select_Last_Bah_Kala11 also receives the row's own
									// ID_tbl_F_Aglm, while the opening-balance query is the same
									// as for new rows.
									this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala11", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(this.dgMavad["ID_tbl_Kala", m].Value.ToString().Trim()), long.Parse(this.dgMavad["ID_tbl_F_Aglm", m].Value.ToString()), "", "frmSend_Tld_Sofaresh");
									this.dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(this.dgMavad["ID_tbl_Kala", m].Value.ToString().Trim()), 0L, "", "frmSend_Tld_Sofaresh");
									if (this.dtSearch.Rows.Count > 0)
									{
										this.dgMavad["Fi", m].Value = this.dtSearch.Rows[0]["Mnd_Fi"].ToString();
										this.dgMavad["Mablagh", m].Value = Math.Round(this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString()), 0).ToString();
										Aglam_Factor_class._Fi_Sadere = double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString());
										Aglam_Factor_class._Mablagh_Sadere = Math.Round(this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString()), 0);
										Aglam_Factor_class._Mnd_Megdar = double.Parse(this.dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - this.Tedad_Radif_Str[m];
										Aglam_Factor_class._Mnd_Fi = Math.Round(double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString()), 0);
										Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(this.dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString()), 0);
										this.Mablagh_Bahaye_Tamam_Shode += Math.Round(this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch.Rows[0]["Mnd_Fi"].ToString()), 0);
									}
									else if (this.dtSearch1.Rows.Count > 0)
									{
										this.dgMavad["Fi", m].Value = this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString();
										this.dgMavad["Mablagh", m].Value = Math.Round(this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()), 0).ToString();
										Aglam_Factor_class._Fi_Sadere = double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
										Aglam_Factor_class._Mablagh_Sadere = Math.Round(this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()), 0);
										Aglam_Factor_class._Mnd_Megdar = double.Parse(this.dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - this.Tedad_Radif_Str[m];
										Aglam_Factor_class._Mnd_Fi = double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
										Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(this.dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()), 0);
										this.Mablagh_Bahaye_Tamam_Shode += Math.Round(this.Tedad_Radif_Str[m] * double.Parse(this.dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()), 0);
									}
									Aglam_Factor_class._ID_tbl_F = this.ID_tbl_Send_Tld_Sofaresh1;
									Aglam_Factor_class._Type_tbl_F = "tbl_Send_Tld_Sofaresh";
									Aglam_Factor_class._Spnd_tbl_F = false;
									// The update targets the stored row by its id from the grid.
									Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(this.dgMavad["ID_tbl_F_Aglm", m].Value.ToString());
									// New and existing rows both add to
									// Mablagh_Bahaye_Tamam_Shode, so the total covers every row
									// that is not suspended.
									if (!Aglam_Factor_class.Update_Taransaction())
									{
										throw new Exception();
									}
								}
							}
							// The recomputed total is shown before the voucher work, which parses
							// it back from this text box.
							this.txtMablagh_Bahaye_Tamam_Shode.Text = this.Mablagh_Bahaye_Tamam_Shode.ToString();
							// When the recomputed cost is 0 or less, the linked voucher is
							// removed, but only if it holds nothing except project and warehouse
							// lines.
							if (this.Mablagh_Bahaye_Tamam_Shode <= 0.0)
							{
								// Lists every voucher line of the voucher linked to this send,
								// limited to the current fiscal year for both the header and the
								// lines.
								this.dtSearch = this.s1_class.select_Taransaction("select tbl_Send_Tld_Sofaresh.ID_tbl_S1,ID_tbl_Send_Tld_Sofaresh,Name_tbl_Self_Hesab_S2 from tbl_Send_Tld_Sofaresh\r\n                                                inner join tbl_S1 on tbl_Send_Tld_Sofaresh.ID_tbl_S1=tbl_S1.ID_tbl_S1 \r\n                                                inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1 \r\n                                                and tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and tbl_S2.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and ID_tbl_Send_Tld_Sofaresh=" + this.ID_tbl_Send_Tld_Sofaresh1.ToString());
								// Set when a line belongs to any account other than tbl_Tld_Prj or
								// tbl_Anbar; such a voucher is kept intact.
								bool hasOtherHesab = false;
								for (int n = 0; n < this.dtSearch.Rows.Count; n++)
								{
									if (this.dtSearch.Rows[n]["Name_tbl_Self_Hesab_S2"].ToString() != "tbl_Tld_Prj" && this.dtSearch.Rows[n]["Name_tbl_Self_Hesab_S2"].ToString() != "tbl_Anbar")
									{
										hasOtherHesab = true;
										break;
									}
								}
								// The voucher is removed only when at least one line was found.
								// The order is its attachments, then its lines, then the header,
								// so nothing remains pointing at a deleted header.
								if (!hasOtherHesab && this.dtSearch.Rows.Count > 0)
								{
									// The voucher id is taken from the first row; all rows of this
									// query share it, because they are filtered by this send's id.
									this.files_S1_class._ID_tbl = long.Parse(this.dtSearch.Rows[0]["ID_tbl_S1"].ToString());
									this.files_S1_class._Typ_Tbl = "tbl_S1";
									if (!this.files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
									{
										throw new Exception();
									}
									this.s2_class._ID_tbl_S1 = long.Parse(this.dtSearch.Rows[0]["ID_tbl_S1"].ToString());
									if (!this.s2_class.Delete_By_ID_tbl_S1_Taransaction())
									{
										throw new Exception();
									}
									this.s1_class._ID_tbl_S1 = long.Parse(this.dtSearch.Rows[0]["ID_tbl_S1"].ToString());
									if (!this.s1_class.Delete_Taransaction())
									{
										throw new Exception();
									}
									// The send is unlinked (ID_tbl_S1 = 0) after the voucher is
									// deleted.
									Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = this.ID_tbl_Send_Tld_Sofaresh1;
									Send_sofaresh_class._ID_tbl_S1 = 0L;
									if (!Send_sofaresh_class.Update_ID_tbl_S1_Taransaction())
									{
										throw new Exception();
									}
									// The send's stored costs are reset to 0 together with the
									// voucher removal.
									Send_sofaresh_class._Mblg_Haz = 0.0;
									if (!Send_sofaresh_class.Update_Mblg_Haz_Taransaction())
									{
										throw new Exception();
									}
								}
							}
							double hazineDiff = double.Parse(this.txtMblg_Haz.Text.Trim().Replace(",", "")) - this.Old_Mablagh_Hazine;
							// The voucher is left as it is when both the cost is 0 or less and the
							// costs did not rise. For example, total 0 with txtMblg_Haz equal to
							// Old_Mablagh_Hazine gives a difference of 0.
							if (this.Mablagh_Bahaye_Tamam_Shode <= 0.0 && double.Parse(this.txtMblg_Haz.Text.Trim().Replace(",", "")) - this.Old_Mablagh_Hazine <= 0.0)
							{
								// In this case only the invoice links, attachments and log are
								// rewritten before the commit.
								this.Save_Factors_Files_Log();
								DataLayer.DataAccessLayer.objTrans.Commit();
								DataLayer.DataAccessLayer.objTrans.Dispose();
								DataLayer.DataAccessLayer.objTrans = null;
								this.LState.Text = "ارسال به تولید سفارشی ویرایش گردید.";
								this.Save_Final_Factor = "Is_Saved";
								this.Load_Dt();
							}
							else
							{
								// dt_Old_S holds the send's earlier voucher lines. When it is
								// empty there is no voucher to update, so a new one is created
								// with the same numbering and sequence steps as the new path.
								if (!(this.dt_Old_S.Rows.Count > 0))
								{
									long numberS1 = 0L;
									int repeat = 1;
									while (repeat == 1)
									{
										this.dtSearch = this.s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
										if (this.dtSearch.Rows.Count > 0 && !(this.dtSearch.Rows[0]["Last_Number_S1"].ToString() == ""))
										{
											numberS1 = long.Parse(this.dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1L;
										}
										else
										{
											numberS1 = 2L;
										}
										this.dtSearch = this.s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + numberS1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
										if (this.dtSearch.Rows.Count > 0)
										{
											repeat = 1;
										}
										else
										{
											repeat = 0;
										}
									}
									repeat = 1;
									while (repeat == 1)
									{
										string seqName = "Seq_ID_tbl_S1_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();
										this.dtSearch = this.s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + seqName + " AS Last_ID_tbl_S1");
										if (this.dtSearch.Rows.Count > 0)
										{
											this.Variable_ID_tbl_S1 = long.Parse(this.dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
											this.dtSearch = this.s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + this.Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
											if (this.dtSearch.Rows.Count > 0)
											{
												repeat = 1;
												this.Variable_ID_tbl_S1 = 0L;
											}
											else
											{
												repeat = 0;
											}
										}
										else
										{
											FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
											base.Cursor = Cursors.Default;
											return;
										}
									}
									this.txtID_tbl_S1.Text = this.Variable_ID_tbl_S1.ToString();
									this.s1_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
									this.s1_class._Number_S1 = numberS1;
									this.s1_class._Date_S1 = this.txtDt_Begin.Text;
									this.s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
									this.s1_class._Desc_S1 = " ارسال به تولید سفارشی به شماره " + this.txtNumber_Send_Tld_Sofaresh.Text + " - به خط تولید " + this.cmbKhat_Tld.Text;
									this.s1_class._Type_ES1 = "Sayer";
									this.s1_class._Type_S1 = "سایر سیستم ها";
									this.s1_class._Vazyat_S1 = "موقت";
									// The voucher amount here uses the change in costs. For
									// example, 3751 + 1800 − 1500 = 4051.
									this.s1_class._J_S1 = double.Parse(this.txtMablagh_Bahaye_Tamam_Shode.Text.Trim().Replace(",", "")) + double.Parse(this.txtMblg_Haz.Text.Trim().Replace(",", "")) - this.Old_Mablagh_Hazine;
									this.s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
									this.s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
									this.s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
									if (!this.s1_class.Insert_Taransaction())
									{
										throw new Exception();
									}
									// Links the send to the voucher just created on this edit.
									Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = this.ID_tbl_Send_Tld_Sofaresh1;
									Send_sofaresh_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
									if (!Send_sofaresh_class.Update_ID_tbl_S1_Taransaction())
									{
										throw new Exception();
									}
								}
								else
								{
									// The existing voucher, keyed by Variable_ID_tbl_S1, keeps its
									// number and gets a new date, description, amount and user.
									this.s1_class._Date_S1 = this.txtDt_Begin.Text;
									this.s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
									this.s1_class._Desc_S1 = " ارسال به تولید سفارشی به شماره " + this.txtNumber_Send_Tld_Sofaresh.Text + " - به خط تولید " + this.cmbKhat_Tld.Text;
									// The same amount formula as for a new voucher on edit: costs
									// + material cost − previous costs.
									this.s1_class._J_S1 = double.Parse(this.txtMblg_Haz.Text.Trim().Replace(",", "")) + double.Parse(this.txtMablagh_Bahaye_Tamam_Shode.Text.Trim().Replace(",", "")) - this.Old_Mablagh_Hazine;
									this.s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
									this.s1_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
									if (!this.s1_class.Update_Taransaction())
									{
										throw new Exception();
									}
									// A separate update stamps the voucher's last-update date and
									// time.
									this.s1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
									this.s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
									this.s1_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
									if (!this.s1_class.Update_LastUp_Taransaction())
									{
										throw new Exception();
									}
									// Before new lines are written, the old lines this form
									// created for the send are deleted: the debit line
									// (Bedehkar_S2 > 0) and any tbl_Anbar line. Lines created by
									// any other table stay.
									for (int i = 0; i < this.dt_Old_S.Rows.Count; i++)
									{
										if (this.dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_Send_Tld_Sofaresh")
										{
											// A debit of 0 is not deleted by this test, but if the
											// line is a tbl_Anbar line it is caught by the next
											// test.
											if (Convert.ToDouble(this.dt_Old_S.Rows[i]["Bedehkar_S2"].ToString()) > 0.0)
											{
												this.s2_class._ID_tbl_S2 = long.Parse(this.dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
												if (!this.s2_class.Delete_Taransaction())
												{
													throw new Exception();
												}
											}
											else if (this.dt_Old_S.Rows[i]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
											{
												this.s2_class._ID_tbl_S2 = long.Parse(this.dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
												if (!this.s2_class.Delete_Taransaction())
												{
													throw new Exception();
												}
											}
										}
									}
								}
								// The project debit line is rebuilt exactly as on the new path;
								// only the amount differs.
								this.dtSearch = this.s1_class.select_Taransaction("select Name_Tld_Prj from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + long.Parse(this.txtID_tbl_Tld_Prj.Text).ToString());
								this.s2_class._Name_Hst_S2 = this.dtSearch.Rows[0]["Name_Tld_Prj"].ToString();
								this.s2_class._Code_Hst_S2 = this.txtCode_Tld_Prj.Text.Trim();
								this.s2_class._Name_HsMt_S2 = this.dtSetting_Hesab.Rows[0]["Nam_Moen_Jaryan_Tld"].ToString();
								this.s2_class._Code_HsMt_S2 = this.dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString();
								this.s2_class._Code_HsKt_S2 = this.dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString().Substring(0, 4);
								this.s2_class._Code_HsGt_S2 = this.dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString().Substring(0, 2);
								this.s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tld_Prj";
								this.s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(this.txtID_tbl_Tld_Prj.Text);
								this.s2_class._Desc_S2 = " حساب پروژه بنام " + this.cmbName_Tld_Prj.Text + " در ارسال به تولید سفارشی به شماره " + this.txtNumber_Send_Tld_Sofaresh.Text + " - به خط تولید " + this.cmbKhat_Tld.Text;
								// Debit = material cost + costs − previous costs. For example,
								// 3751 + 1800 − 1500 = 4051.
								this.s2_class._Bedehkar_S2 = this.Mablagh_Bahaye_Tamam_Shode + double.Parse(this.txtMblg_Haz.Text.Trim().Replace(",", "")) - this.Old_Mablagh_Hazine;
								this.s2_class._Bestankar_S2 = 0.0;
								this.s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
								this.s2_class._Create_By_Frm_P_s2 = "فرم ارسال به تولید سفارشی";
								this.s2_class._Created_By_Tb_N_S2 = "tbl_Send_Tld_Sofaresh";
								this.s2_class._Created_By_Tb_I_S2 = this.ID_tbl_Send_Tld_Sofaresh1;
								if (!this.s2_class.Insert_Taransaction())
								{
									throw new Exception();
								}
								// The warehouse line is credited with the full recomputed material
								// cost, not a difference, and only when that cost is not negative.
								if (this.Mablagh_Bahaye_Tamam_Shode >= 0.0)
								{
									this.dtSearch = this.s2_class.select_Taransaction("select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar \r\n                                                 inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl\r\n                                                 where ID_tbl_Anbar=" + int.Parse(this.cmbAnbar_Mavad.SelectedValue.ToString()).ToString());
									this.s2_class._Name_Hst_S2 = this.dtSearch.Rows[0]["Name_Anbar"].ToString();
									this.s2_class._Code_Hst_S2 = this.dtSearch.Rows[0]["Code_Anbar"].ToString();
									this.s2_class._Name_HsMt_S2 = this.dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
									this.s2_class._Code_HsMt_S2 = this.dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
									this.s2_class._Code_HsKt_S2 = this.dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
									this.s2_class._Code_HsGt_S2 = this.dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
									this.s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
									this.s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(this.dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
									this.s2_class._Desc_S2 = " کسر از موجودی مواد در ارسال به تولید سفارشی به شماره " + this.txtNumber_Send_Tld_Sofaresh.Text + " - به خط تولید " + this.cmbKhat_Tld.Text;
									this.s2_class._Bedehkar_S2 = 0.0;
									this.s2_class._Bestankar_S2 = this.Mablagh_Bahaye_Tamam_Shode;
									this.s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
									this.s2_class._Create_By_Frm_P_s2 = "فرم ارسال به تولید سفارشی";
									this.s2_class._Created_By_Tb_N_S2 = "tbl_Send_Tld_Sofaresh";
									this.s2_class._Created_By_Tb_I_S2 = this.ID_tbl_Send_Tld_Sofaresh1;
									if (!this.s2_class.Insert_Taransaction())
									{
										throw new Exception();
									}
								}
								// The unit price uses the full current costs, not the difference;
								// for example, (3751 + 1800) / 10 = 555.1.
								this.txtFi.Text = ((this.Mablagh_Bahaye_Tamam_Shode + double.Parse(this.txtMblg_Haz.Text.Replace(",", ""))) / double.Parse(this.txtTedad_Send_Tld_Sofaresh.Text)).ToString();
								// Links, attachments and log are written inside the same
								// transaction just before the commit, so a failure there undoes
								// the voucher changes too.
								this.Save_Factors_Files_Log();
								DataLayer.DataAccessLayer.objTrans.Commit();
								DataLayer.DataAccessLayer.objTrans.Dispose();
								DataLayer.DataAccessLayer.objTrans = null;
								this.LState.Text = "ارسال به تولید سفارشی ویرایش گردید.";
								this.Save_Final_Factor = "Is_Saved";
								this.dgMavad_CellEndEdit(null, null);
								this.Load_Dt();
								base.Cursor = Cursors.Default;
								// Returns here, so the cursor reset at the end of the branch is
								// not reached on this path.
								return;
							}
						}
						// Reached after the new-send path and after the edit path that leaves the
						// voucher unchanged.
						base.Cursor = Cursors.Default;
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception from a parse, a lookup or a failed write ends up here with the
				// transaction still open.
				base.Cursor = Cursors.Default;
				this.Save_Final_Factor = "Not_Saved";
				// The partial total is cleared so the form does not keep a cost from a save that
				// was not committed.
				this.Mablagh_Bahaye_Tamam_Shode = 0.0;
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
				// When no earlier saved send was loaded (dtOld_Send null or empty), the ids are
				// reset so the next attempt goes through the insert path again instead of editing
				// a rolled-back record.
				if (this.dtOld_Send == null || !(this.dtOld_Send.Rows.Count > 0))
				{
					this.ID_tbl_Send_Tld_Sofaresh1 = 0L;
					this.Variable_ID_tbl_S1 = 0L;
				}
				// A null objTrans means the commit already ran or no transaction is open, so
				// nothing is rolled back.
				if (DataLayer.DataAccessLayer.objTrans != null)
				{
					// Ids that were written into the grid for rows inserted during this edit are
					// set back to "0", because those rows disappear with the rollback.
					foreach (int r in newMavadRows)
					{
						this.dgMavad["ID_tbl_F_Aglm", r].Value = "0";
					}
					// Rolls back, then disposes and clears the shared transaction so the next save
					// starts without it.
					DataLayer.DataAccessLayer.objTrans.Rollback();
					DataLayer.DataAccessLayer.objTrans.Dispose();
					DataLayer.DataAccessLayer.objTrans = null;
				}
			}
			finally
			{
				// The connection is closed on every exit: success, validation failure, the early
				// returns and exceptions.
				DataLayer.DataAccessLayer.con1.Close();
			}
		}
	}
}
