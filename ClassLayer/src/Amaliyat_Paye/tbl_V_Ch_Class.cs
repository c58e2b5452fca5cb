/*
 * Maps rows of the tbl_V_Ch table to public fields and writes them with parameterized SQL, in two
 * parallel sets of methods. The first set runs on the inherited cmd and wraps each statement in
 * connect and disconnect, so every call stands alone. The second set, whose names end in
 * _Taransaction, runs on the inherited cmd1 and never opens or closes anything itself. That set
 * turns the outcome of docommand1, and any exception, into a bool. In both sets a caller fills the
 * fields a method reads and calls the method, which then clears the command's parameters so the
 * next call on the same command starts empty.
 */
using System;
using System.Data;

namespace ClassLayer.Amaliyat_Paye
{
	/// <summary>
	/// The public fields are the row buffer for every method. One instance can be reused by setting
	/// only the fields the next method reads, but values from an earlier call stay in place until
	/// they are overwritten.
	/// </summary>
	public class tbl_V_Ch_Class : DataLayer.DataAccessLayer
	{
		public tbl_V_Ch_Class()
		{ }
		#region Variables
		/// <summary>
		/// Row key. Update, Delete and the single-column updates read it to pick the row. The
		/// inserts never read it, and no method here fills it from the database.
		/// </summary>
		public long _ID_tbl_V_Ch;
		/// <summary>
		/// Besides being written by the inserts and full updates, this is the match key of both
		/// Delete_By_ID_tbl_Daryaft_Chek methods, which remove every row carrying it.
		/// </summary>
		public long _ID_tbl_Daryaft_Chek;
		public string _Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek;
		public string _Code_Hesab_Sarfasl_Moein_Daryaft_Chek;
		public string _rdoEnglish_V_Ch;
		public string _rdoPersian_V_Ch;
		/// <summary>
		/// Date and time are plain strings bound as text, so the stored format is whatever the
		/// caller supplies; nothing here builds or checks it.
		/// </summary>
		public string _Date_V_Ch;
		public string _Time_V_Ch;
		public int _ID_tbl_Users;
		/// <summary>
		/// Match key of both Update_Name_Hesab_Sarfasl_KH_By_Code_Hesab_Sarfasl methods, which
		/// rewrite the name column of every row holding this code.
		/// </summary>
		public string _Code_Hesab_Sarfasl_Tafsil_Kh_Chek;
		public string _Name_Hesab_Sarfasl_Tafsil_Kh_Chek;
		public string _Shomare_Vagozari_Kh_Chek;
		/// <summary>
		/// This field and the next two have defaults, so an insert that never sets them still
		/// writes false, false and 0. The full updates never write these three columns; each has
		/// its own single-column update instead.
		/// </summary>
		public bool _Use_AvalD_V_Ch = false;
		public bool _Trans_Frm_Old = false;
		public long _ID_tbl_S1 = 0;
		#endregion
		/// <summary>
		/// Inserts one row from every field except _ID_tbl_V_Ch, then disconnects. It reads nothing
		/// back, so _ID_tbl_V_Ch keeps whatever value it held before the call.
		/// </summary>
		public void Insert()
		{
			connect();
			string comsql = @"insert into tbl_V_Ch(ID_tbl_Daryaft_Chek,
                                                  Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek,
                                                  Code_Hesab_Sarfasl_Moein_Daryaft_Chek,
                                                  rdoEnglish_V_Ch,
                                                  rdoPersian_V_Ch,
                                                  Date_V_Ch,
                                                  Time_V_Ch,
                                                  ID_tbl_Users,
                                                  Code_Hesab_Sarfasl_Tafsil_Kh_Chek,
                                                  Name_Hesab_Sarfasl_Tafsil_Kh_Chek,
                                                  Shomare_Vagozari_Kh_Chek,
                                                  Use_AvalD_V_Ch,
                                                  Trans_Frm_Old,ID_tbl_S1) 
                                                  values(@_ID_tbl_Daryaft_Chek,
                                                  @_Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek,
                                                  @_Code_Hesab_Sarfasl_Moein_Daryaft_Chek,
                                                  @_rdoEnglish_V_Ch,
                                                  @_rdoPersian_V_Ch,
                                                  @_Date_V_Ch,
                                                  @_Time_V_Ch,
                                                  @_ID_tbl_Users,
                                                  @_Code_Hesab_Sarfasl_Tafsil_Kh_Chek,
                                                  @_Name_Hesab_Sarfasl_Tafsil_Kh_Chek,
                                                  @_Shomare_Vagozari_Kh_Chek,
                                                  @_Use_AvalD_V_Ch,
                                                  @_Trans_Frm_Old,@_ID_tbl_S1)";
			// Each parameter name matches an @ placeholder in comsql, and binding is by name, so
			// the order of these adds need not follow the column list. Renaming one side without
			// the other leaves a placeholder unbound.
			cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
			cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek;
			cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_Daryaft_Chek", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_Daryaft_Chek;
			cmd.Parameters.AddWithValue("_rdoEnglish_V_Ch", SqlDbType.NVarChar).Value = _rdoEnglish_V_Ch;
			cmd.Parameters.AddWithValue("_rdoPersian_V_Ch", SqlDbType.NVarChar).Value = _rdoPersian_V_Ch;
			cmd.Parameters.AddWithValue("_Date_V_Ch", SqlDbType.NVarChar).Value = _Date_V_Ch;
			cmd.Parameters.AddWithValue("_Time_V_Ch", SqlDbType.NVarChar).Value = _Time_V_Ch;
			cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_Kh_Chek", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_Kh_Chek;
			cmd.Parameters.AddWithValue("_Name_Hesab_Sarfasl_Tafsil_Kh_Chek", SqlDbType.NVarChar).Value = _Name_Hesab_Sarfasl_Tafsil_Kh_Chek;
			cmd.Parameters.AddWithValue("_Shomare_Vagozari_Kh_Chek", SqlDbType.NVarChar).Value = _Shomare_Vagozari_Kh_Chek;
			cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
			cmd.Parameters.AddWithValue("_Use_AvalD_V_Ch", SqlDbType.Bit).Value = _Use_AvalD_V_Ch;
			cmd.Parameters.AddWithValue("_Trans_Frm_Old", SqlDbType.Bit).Value = _Trans_Frm_Old;
			cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
			// docommand receives only the SQL text and runs it with the parameters already added
			// to cmd; nothing in this method checks its outcome.
			docommand(comsql);
			// The parameters live on the shared cmd, so clearing them here stops this call's names
			// from piling up with the same names added by the next method.
			cmd.Parameters.Clear();
			disconnect();
		}
		/// <summary>
		/// Rewrites the eleven data columns of the row whose ID_tbl_V_Ch equals _ID_tbl_V_Ch;
		/// Use_AvalD_V_Ch, Trans_Frm_Old and ID_tbl_S1 keep their stored values. If no row matches,
		/// nothing changes and this code raises nothing.
		/// </summary>
		public void Update()
		{
			connect();
			string comsql = @"update tbl_V_Ch set  ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek,
                                                  Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek=@_Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek,
                                                  Code_Hesab_Sarfasl_Moein_Daryaft_Chek=@_Code_Hesab_Sarfasl_Moein_Daryaft_Chek,
                                                  rdoEnglish_V_Ch=@_rdoEnglish_V_Ch,
                                                  rdoPersian_V_Ch=@_rdoPersian_V_Ch,
                                                  Date_V_Ch=@_Date_V_Ch,
                                                  Time_V_Ch=@_Time_V_Ch,
                                                  ID_tbl_Users=@_ID_tbl_Users,
                                                  Code_Hesab_Sarfasl_Tafsil_Kh_Chek=@_Code_Hesab_Sarfasl_Tafsil_Kh_Chek,
                                                  Name_Hesab_Sarfasl_Tafsil_Kh_Chek=@_Name_Hesab_Sarfasl_Tafsil_Kh_Chek,
                                                  Shomare_Vagozari_Kh_Chek=@_Shomare_Vagozari_Kh_Chek
                                                  where ID_tbl_V_Ch=@_ID_tbl_V_Ch";
			// The key is bound like any other value. If _ID_tbl_V_Ch is left at its default of 0,
			// the WHERE clause matches only a row whose key is 0.
			cmd.Parameters.AddWithValue("_ID_tbl_V_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Ch;
			cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
			cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek;
			cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_Daryaft_Chek", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_Daryaft_Chek;
			cmd.Parameters.AddWithValue("_rdoEnglish_V_Ch", SqlDbType.NVarChar).Value = _rdoEnglish_V_Ch;
			cmd.Parameters.AddWithValue("_rdoPersian_V_Ch", SqlDbType.NVarChar).Value = _rdoPersian_V_Ch;
			cmd.Parameters.AddWithValue("_Date_V_Ch", SqlDbType.NVarChar).Value = _Date_V_Ch;
			cmd.Parameters.AddWithValue("_Time_V_Ch", SqlDbType.NVarChar).Value = _Time_V_Ch;
			cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_Kh_Chek", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_Kh_Chek;
			cmd.Parameters.AddWithValue("_Name_Hesab_Sarfasl_Tafsil_Kh_Chek", SqlDbType.NVarChar).Value = _Name_Hesab_Sarfasl_Tafsil_Kh_Chek;
			cmd.Parameters.AddWithValue("_Shomare_Vagozari_Kh_Chek", SqlDbType.NVarChar).Value = _Shomare_Vagozari_Kh_Chek;
			cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

			docommand(comsql);
			cmd.Parameters.Clear();
			disconnect();
		}
		/// <summary>
		/// Sets just ID_tbl_S1 on the row chosen by _ID_tbl_V_Ch, so that value can change after
		/// the insert without rewriting the other columns.
		/// </summary>
		public void Update_ID_tbl_S1()
		{
			connect();
			string comsql = @"update tbl_V_Ch set  ID_tbl_S1=@_ID_tbl_S1
                                                  where ID_tbl_V_Ch=@_ID_tbl_V_Ch";
			cmd.Parameters.AddWithValue("_ID_tbl_V_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Ch;
			cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

			docommand(comsql);
			cmd.Parameters.Clear();
			disconnect();
		}
		/// <summary>
		/// Same single-column pattern for Use_AvalD_V_Ch; only the bit flag and the key are bound.
		/// </summary>
		public void Update_Use_AvalD_V_Ch()
		{
			connect();
			string comsql = @"update tbl_V_Ch set  Use_AvalD_V_Ch=@_Use_AvalD_V_Ch
                                                  where ID_tbl_V_Ch=@_ID_tbl_V_Ch";
			cmd.Parameters.AddWithValue("_ID_tbl_V_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Ch;
			cmd.Parameters.AddWithValue("_Use_AvalD_V_Ch", SqlDbType.Bit).Value = _Use_AvalD_V_Ch;

			docommand(comsql);
			cmd.Parameters.Clear();
			disconnect();
		}
		/// <summary>
		/// Same single-column pattern for Trans_Frm_Old; only the bit flag and the key are bound.
		/// </summary>
		public void Update_Trans_Frm_Old()
		{
			connect();
			string comsql = @"update tbl_V_Ch set  Trans_Frm_Old=@_Trans_Frm_Old
                                                  where ID_tbl_V_Ch=@_ID_tbl_V_Ch";
			cmd.Parameters.AddWithValue("_ID_tbl_V_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Ch;
			cmd.Parameters.AddWithValue("_Trans_Frm_Old", SqlDbType.Bit).Value = _Trans_Frm_Old;

			docommand(comsql);
			cmd.Parameters.Clear();
			disconnect();
		}
		/// <summary>
		/// Unlike the other updates, this one is not keyed on ID_tbl_V_Ch. It sets
		/// Name_Hesab_Sarfasl_Tafsil_Kh_Chek on every row whose Code_Hesab_Sarfasl_Tafsil_Kh_Chek
		/// equals the field, so one call may change zero, one or many rows. For example, three rows
		/// sharing a code all receive the new name.
		/// </summary>
		public void Update_Name_Hesab_Sarfasl_KH_By_Code_Hesab_Sarfasl()
		{
			connect();
			string comsql = @"update tbl_V_Ch set  Name_Hesab_Sarfasl_Tafsil_Kh_Chek=@_Name_Hesab_Sarfasl_Tafsil_Kh_Chek
                                                  where Code_Hesab_Sarfasl_Tafsil_Kh_Chek=@_Code_Hesab_Sarfasl_Tafsil_Kh_Chek";
			cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_Kh_Chek", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_Kh_Chek;
			cmd.Parameters.AddWithValue("_Name_Hesab_Sarfasl_Tafsil_Kh_Chek", SqlDbType.NVarChar).Value = _Name_Hesab_Sarfasl_Tafsil_Kh_Chek;

			docommand(comsql);
			cmd.Parameters.Clear();
			disconnect();
		}
		/// <summary>
		/// Deletes the rows whose ID_tbl_V_Ch equals _ID_tbl_V_Ch; no other field is read.
		/// </summary>
		public void Delete()
		{
			connect();
			string comsql = @"delete tbl_V_Ch  where ID_tbl_V_Ch=@_ID_tbl_V_Ch";
			cmd.Parameters.AddWithValue("_ID_tbl_V_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Ch;

			docommand(comsql);
			cmd.Parameters.Clear();
			disconnect();
		}
		/// <summary>
		/// Deletes by ID_tbl_Daryaft_Chek, so every row sharing that value goes in one statement,
		/// whatever its own key.
		/// </summary>
		public void Delete_By_ID_tbl_Daryaft_Chek()
		{
			connect();
			string comsql = @"delete tbl_V_Ch where ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek";
			cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;

			docommand(comsql);
			cmd.Parameters.Clear();
			disconnect();
		}
		/// <summary>
		/// Runs caller-built SQL text as it is, through dataselect between connect and disconnect,
		/// and returns the table that call yields. This method binds no parameters.
		/// </summary>
		public DataTable select(string query)
		{
			DataTable dt = new DataTable();
			connect();
			dt = dataselect(query);
			// Clearing here drops any parameters left on cmd, including ones a caller added before
			// this call.
			cmd.Parameters.Clear();
			disconnect();
			return dt;
		}
		/// <summary>
		/// Same insert as Insert, but on cmd1 with no connect or disconnect, so the connection and
		/// any transaction that cmd1 uses are set up and finished by the caller. Returns what
		/// docommand1 reports, and false if anything in the body throws.
		/// </summary>
		public bool Insert_Taransaction()
		{
			try
			{
				// The SQL text is the same as in Insert, so a column change must be made in both
				// strings and both parameter lists.
				string comsql = @"insert into tbl_V_Ch(ID_tbl_Daryaft_Chek,
                                                  Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek,
                                                  Code_Hesab_Sarfasl_Moein_Daryaft_Chek,
                                                  rdoEnglish_V_Ch,
                                                  rdoPersian_V_Ch,
                                                  Date_V_Ch,
                                                  Time_V_Ch,
                                                  ID_tbl_Users,
                                                  Code_Hesab_Sarfasl_Tafsil_Kh_Chek,
                                                  Name_Hesab_Sarfasl_Tafsil_Kh_Chek,
                                                  Shomare_Vagozari_Kh_Chek,
                                                  Use_AvalD_V_Ch,
                                                  Trans_Frm_Old,ID_tbl_S1) 
                                                  values(@_ID_tbl_Daryaft_Chek,
                                                  @_Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek,
                                                  @_Code_Hesab_Sarfasl_Moein_Daryaft_Chek,
                                                  @_rdoEnglish_V_Ch,
                                                  @_rdoPersian_V_Ch,
                                                  @_Date_V_Ch,
                                                  @_Time_V_Ch,
                                                  @_ID_tbl_Users,
                                                  @_Code_Hesab_Sarfasl_Tafsil_Kh_Chek,
                                                  @_Name_Hesab_Sarfasl_Tafsil_Kh_Chek,
                                                  @_Shomare_Vagozari_Kh_Chek,
                                                  @_Use_AvalD_V_Ch,
                                                  @_Trans_Frm_Old,@_ID_tbl_S1)";
				cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
				cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek;
				cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_Daryaft_Chek", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_Daryaft_Chek;
				cmd1.Parameters.AddWithValue("_rdoEnglish_V_Ch", SqlDbType.NVarChar).Value = _rdoEnglish_V_Ch;
				cmd1.Parameters.AddWithValue("_rdoPersian_V_Ch", SqlDbType.NVarChar).Value = _rdoPersian_V_Ch;
				cmd1.Parameters.AddWithValue("_Date_V_Ch", SqlDbType.NVarChar).Value = _Date_V_Ch;
				cmd1.Parameters.AddWithValue("_Time_V_Ch", SqlDbType.NVarChar).Value = _Time_V_Ch;
				cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_Kh_Chek", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_Kh_Chek;
				cmd1.Parameters.AddWithValue("_Name_Hesab_Sarfasl_Tafsil_Kh_Chek", SqlDbType.NVarChar).Value = _Name_Hesab_Sarfasl_Tafsil_Kh_Chek;
				cmd1.Parameters.AddWithValue("_Shomare_Vagozari_Kh_Chek", SqlDbType.NVarChar).Value = _Shomare_Vagozari_Kh_Chek;
				cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
				cmd1.Parameters.AddWithValue("_Use_AvalD_V_Ch", SqlDbType.Bit).Value = _Use_AvalD_V_Ch;
				cmd1.Parameters.AddWithValue("_Trans_Frm_Old", SqlDbType.Bit).Value = _Trans_Frm_Old;
				cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
				// Parameters are cleared on both branches because cmd1 is shared by every
				// _Taransaction call on this instance, and those calls may run one after another
				// on the same command.
				if (docommand1(comsql))
				{
					cmd1.Parameters.Clear();
					return true;
				}
				else
				{
					cmd1.Parameters.Clear();
					return false;
				}
			}
			catch (Exception)
			{
				// Any exception, from binding or from docommand1, ends here as false. The
				// exception itself is dropped, so callers see only the bool.
				return false;
			}
		}
		/// <summary>
		/// Counterpart of Update on cmd1: same eleven columns and the same key, with the same bool
		/// result rules as Insert_Taransaction.
		/// </summary>
		public bool Update_Taransaction()
		{
			try
			{
				// Column list and WHERE clause are the same as in Update and must be kept in step
				// with it.
				string comsql = @"update tbl_V_Ch set  ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek,
                                                  Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek=@_Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek,
                                                  Code_Hesab_Sarfasl_Moein_Daryaft_Chek=@_Code_Hesab_Sarfasl_Moein_Daryaft_Chek,
                                                  rdoEnglish_V_Ch=@_rdoEnglish_V_Ch,
                                                  rdoPersian_V_Ch=@_rdoPersian_V_Ch,
                                                  Date_V_Ch=@_Date_V_Ch,
                                                  Time_V_Ch=@_Time_V_Ch,
                                                  ID_tbl_Users=@_ID_tbl_Users,
                                                  Code_Hesab_Sarfasl_Tafsil_Kh_Chek=@_Code_Hesab_Sarfasl_Tafsil_Kh_Chek,
                                                  Name_Hesab_Sarfasl_Tafsil_Kh_Chek=@_Name_Hesab_Sarfasl_Tafsil_Kh_Chek,
                                                  Shomare_Vagozari_Kh_Chek=@_Shomare_Vagozari_Kh_Chek
                                                  where ID_tbl_V_Ch=@_ID_tbl_V_Ch";
				cmd1.Parameters.AddWithValue("_ID_tbl_V_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Ch;
				cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
				cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek;
				cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_Daryaft_Chek", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_Daryaft_Chek;
				cmd1.Parameters.AddWithValue("_rdoEnglish_V_Ch", SqlDbType.NVarChar).Value = _rdoEnglish_V_Ch;
				cmd1.Parameters.AddWithValue("_rdoPersian_V_Ch", SqlDbType.NVarChar).Value = _rdoPersian_V_Ch;
				cmd1.Parameters.AddWithValue("_Date_V_Ch", SqlDbType.NVarChar).Value = _Date_V_Ch;
				cmd1.Parameters.AddWithValue("_Time_V_Ch", SqlDbType.NVarChar).Value = _Time_V_Ch;
				cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_Kh_Chek", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_Kh_Chek;
				cmd1.Parameters.AddWithValue("_Name_Hesab_Sarfasl_Tafsil_Kh_Chek", SqlDbType.NVarChar).Value = _Name_Hesab_Sarfasl_Tafsil_Kh_Chek;
				cmd1.Parameters.AddWithValue("_Shomare_Vagozari_Kh_Chek", SqlDbType.NVarChar).Value = _Shomare_Vagozari_Kh_Chek;
				cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
				if (docommand1(comsql))
				{
					cmd1.Parameters.Clear();
					return true;
				}
				else
				{
					cmd1.Parameters.Clear();
					return false;
				}
			}
			catch (Exception ex)
			{
				return false;
			}
		}
		/// <summary>
		/// Counterpart of Update_ID_tbl_S1 on cmd1. The result comes straight from docommand1
		/// unless an exception turns it into false.
		/// </summary>
		public bool Update_ID_tbl_S1_Taransaction()
		{
			try
			{
				string comsql = @"update tbl_V_Ch set  ID_tbl_S1=@_ID_tbl_S1
                                                  where ID_tbl_V_Ch=@_ID_tbl_V_Ch";
				cmd1.Parameters.AddWithValue("_ID_tbl_V_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Ch;
				cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
				if (docommand1(comsql))
				{
					cmd1.Parameters.Clear();
					return true;
				}
				else
				{
					cmd1.Parameters.Clear();
					return false;
				}
			}
			catch (Exception ex)
			{
				return false;
			}
		}
		/// <summary>
		/// Counterpart of Update_Use_AvalD_V_Ch on cmd1, keyed on _ID_tbl_V_Ch.
		/// </summary>
		public bool Update_Use_AvalD_V_Ch_Taransaction()
		{
			try
			{
				string comsql = @"update tbl_V_Ch set  Use_AvalD_V_Ch=@_Use_AvalD_V_Ch
                                                  where ID_tbl_V_Ch=@_ID_tbl_V_Ch";
				cmd1.Parameters.AddWithValue("_ID_tbl_V_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Ch;
				cmd1.Parameters.AddWithValue("_Use_AvalD_V_Ch", SqlDbType.Bit).Value = _Use_AvalD_V_Ch;
				if (docommand1(comsql))
				{
					cmd1.Parameters.Clear();
					return true;
				}
				else
				{
					cmd1.Parameters.Clear();
					return false;
				}
			}
			catch (Exception ex)
			{
				return false;
			}
		}
		/// <summary>
		/// Counterpart of Update_Trans_Frm_Old on cmd1, keyed on _ID_tbl_V_Ch.
		/// </summary>
		public bool Update_Trans_Frm_Old_Taransaction()
		{
			try
			{
				string comsql = @"update tbl_V_Ch set  Trans_Frm_Old=@_Trans_Frm_Old
                                                  where ID_tbl_V_Ch=@_ID_tbl_V_Ch";
				cmd1.Parameters.AddWithValue("_ID_tbl_V_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Ch;
				cmd1.Parameters.AddWithValue("_Trans_Frm_Old", SqlDbType.Bit).Value = _Trans_Frm_Old;
				if (docommand1(comsql))
				{
					cmd1.Parameters.Clear();
					return true;
				}
				else
				{
					cmd1.Parameters.Clear();
					return false;
				}
			}
			catch (Exception ex)
			{
				return false;
			}
		}
		/// <summary>
		/// Counterpart of the code-keyed name update on cmd1. Like that method, it matches on
		/// Code_Hesab_Sarfasl_Tafsil_Kh_Chek and can touch any number of rows.
		/// </summary>
		public bool Update_Name_Hesab_Sarfasl_KH_By_Code_Hesab_Sarfasl_Taransaction()
		{
			try
			{
				string comsql = @"update tbl_V_Ch set  Name_Hesab_Sarfasl_Tafsil_Kh_Chek=@_Name_Hesab_Sarfasl_Tafsil_Kh_Chek
                                                  where Code_Hesab_Sarfasl_Tafsil_Kh_Chek=@_Code_Hesab_Sarfasl_Tafsil_Kh_Chek";
				cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_Kh_Chek", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_Kh_Chek;
				cmd1.Parameters.AddWithValue("_Name_Hesab_Sarfasl_Tafsil_Kh_Chek", SqlDbType.NVarChar).Value = _Name_Hesab_Sarfasl_Tafsil_Kh_Chek;
				if (docommand1(comsql))
				{
					cmd1.Parameters.Clear();
					return true;
				}
				else
				{
					cmd1.Parameters.Clear();
					return false;
				}
			}
			catch (Exception ex)
			{
				return false;
			}
		}
		/// <summary>
		/// Counterpart of Delete on cmd1, keyed on _ID_tbl_V_Ch.
		/// </summary>
		public bool Delete_Taransaction()
		{
			try
			{
				string comsql = @"delete tbl_V_Ch  where ID_tbl_V_Ch=@_ID_tbl_V_Ch";
				cmd1.Parameters.AddWithValue("_ID_tbl_V_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Ch;
				if (docommand1(comsql))
				{
					cmd1.Parameters.Clear();
					return true;
				}
				else
				{
					cmd1.Parameters.Clear();
					return false;
				}
			}
			catch (Exception ex)
			{
				return false;
			}
		}
		/// <summary>
		/// Counterpart of Delete_By_ID_tbl_Daryaft_Chek on cmd1; it removes every row with that
		/// ID_tbl_Daryaft_Chek.
		/// </summary>
		public bool Delete_By_ID_tbl_Daryaft_Chek_Taransaction()
		{
			try
			{
				string comsql = @"delete tbl_V_Ch where ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek";
				cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
				if (docommand1(comsql))
				{
					cmd1.Parameters.Clear();
					return true;
				}
				else
				{
					cmd1.Parameters.Clear();
					return false;
				}
			}
			catch (Exception ex)
			{
				return false;
			}
		}
		/// <summary>
		/// Reads through dataselect1 without connect or disconnect, so it runs in whatever state
		/// the caller left cmd1's connection in, alongside the _Taransaction writes. Unlike those
		/// methods it has no try block, so any exception reaches the caller.
		/// </summary>
		public DataTable select_Taransaction(string query)
		{
			DataTable dt = new DataTable();
			dt = dataselect1(query);
			// Clears cmd1's parameters so none left from this or an earlier call carry into the
			// next _Taransaction method.
			cmd1.Parameters.Clear();
			return dt;
		}
	}
}
