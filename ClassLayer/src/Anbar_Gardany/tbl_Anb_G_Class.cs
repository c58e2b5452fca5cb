/*
 * Reads and writes rows of the tbl_Anb_G table through inherited data-access helpers. Callers set
 * the public fields that mirror a row's columns and then call a method. There are two parallel
 * method sets. Insert, Update, Delete and select call connect, run on cmd through docommand or
 * dataselect, then disconnect. The _Taransaction variants run on cmd1 through docommand1 or
 * dataselect1, never call connect or disconnect, and return a bool for success.
 * Chek_AllReady_Updated compares a fresh read with an earlier snapshot of the last-update stamp
 * before an edit, and the Update_LastUp methods write that stamp so the next check can see the
 * change.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;

namespace ClassLayer.Anbar_Gardany
{
  /// <summary>
  /// Derives from DataLayer.DataAccessLayer, the source of cmd, cmd1 and the connect, disconnect,
  /// docommand, docommand1, dataselect and dataselect1 members used throughout.
  /// </summary>
  public class tbl_Anb_G_Class: DataLayer.DataAccessLayer
  {
    /// <summary>
    /// Row key, used only in the where clause of the update and delete methods; Insert does not
    /// send it.
    /// </summary>
    public long _ID_tbl_Anb_G;
    public int _ID_tbl_Anbar;
    /// <summary>
    /// Zero means no value: the insert and full update methods bind SQL NULL instead of 0 for this
    /// column.
    /// </summary>
    public int _ID_tbl_G_Tee;
    /// <summary>
    /// Same zero-to-NULL rule as _ID_tbl_G_Tee, but bound as a 64-bit value.
    /// </summary>
    public long _ID_tbl_Kala_Search_Ba_Kala;
    public long _ID_tbl_TarafHesab;
    public long _Min_Mnd_Kala;
    public string _Dc;
    public string _Dt;
    public string _Dt_C;
    public string _Tm_C;
    public string _cmbCheck_Sh_Kala;
    /// <summary>
    /// Defaults to 0 and, unlike _ID_tbl_G_Tee, is written as 0 rather than NULL; Update_Hesab_Kasr
    /// changes only this column on an existing row.
    /// </summary>
    public long _ID_tbl_S1_Kasr = 0;
    /// <summary>
    /// Defaults to 0 and is written as 0; Update_Hesab_Ezafi changes only this column on an
    /// existing row.
    /// </summary>
    public long _ID_tbl_S1_Ezafi = 0;
    public int _ID_tbl_SalMaly;
    public int _ID_tbl_Users;
    /// <summary>
    /// Defaults to an empty string, so an Insert that never sets _Dt_Up and _Tm_Up stores empty
    /// strings in those columns.
    /// </summary>
    public string _Dt_Up="";
    public string _Tm_Up="";
    /// <summary>
    /// Defaults to 0, which Chek_AllReady_Updated reads as "never stamped", so a row inserted with
    /// the default passes that check without any date or time comparison.
    /// </summary>
    public int _ID_tbl_Users_Up = 0;

    /// <summary>
    /// Opens its own connection, binds all seventeen column values by name and runs the insert
    /// through docommand.
    /// </summary>
    public void Insert()
    {
      connect();
      string sqlCommand = @"insert into tbl_Anb_G(ID_tbl_Anbar,
                                                ID_tbl_G_Tee,
                                                ID_tbl_Kala_Search_Ba_Kala,
                                                ID_tbl_TarafHesab,
                                                Min_Mnd_Kala,
                                                Dc,
                                                Dt, 
                                                Dt_C, 
                                                Tm_C, 
                                                cmbCheck_Sh_Kala, 
                                                ID_tbl_S1_Kasr, 
                                                ID_tbl_S1_Ezafi, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_ID_tbl_Anbar,
                                                @_ID_tbl_G_Tee,
                                                @_ID_tbl_Kala_Search_Ba_Kala,
                                                @_ID_tbl_TarafHesab,
                                                @_Min_Mnd_Kala,
                                                @_Dc,
                                                @_Dt, 
                                                @_Dt_C, 
                                                @_Tm_C, 
                                                @_cmbCheck_Sh_Kala, 
                                                @_ID_tbl_S1_Kasr, 
                                                @_ID_tbl_S1_Ezafi,
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

      cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
      // Example: _ID_tbl_G_Tee = 0 binds SqlInt32.Null and the column is stored as NULL;
      // _ID_tbl_G_Tee = 7 binds 7.
      if (_ID_tbl_G_Tee == 0)
        cmd.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlInt32.Null);
      else
        cmd.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = _ID_tbl_G_Tee;

      if (_ID_tbl_Kala_Search_Ba_Kala== 0)
        cmd.Parameters.AddWithValue("_ID_tbl_Kala_Search_Ba_Kala", SqlInt64.Null);
      else
        cmd.Parameters.AddWithValue("_ID_tbl_Kala_Search_Ba_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala_Search_Ba_Kala;

      // From here on, each value is bound as it stands, so zeros and empty strings are stored as
      // such, not as NULL.
      cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
      cmd.Parameters.AddWithValue("_Min_Mnd_Kala", SqlDbType.BigInt).Value = _Min_Mnd_Kala;
      cmd.Parameters.AddWithValue("_Dc", SqlDbType.NVarChar).Value = _Dc;
      cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
      cmd.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
      cmd.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
      cmd.Parameters.AddWithValue("_cmbCheck_Sh_Kala", SqlDbType.NVarChar).Value = _cmbCheck_Sh_Kala;
      cmd.Parameters.AddWithValue("_ID_tbl_S1_Kasr", SqlDbType.BigInt).Value = _ID_tbl_S1_Kasr;
      cmd.Parameters.AddWithValue("_ID_tbl_S1_Ezafi", SqlDbType.BigInt).Value = _ID_tbl_S1_Ezafi;
      // The fiscal year is taken from GlobalVars.Global_ID_tbl_SalMaly, not from the
      // _ID_tbl_SalMaly field, so setting that field has no effect on what is inserted.
      cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
      cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
      cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
      cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
      cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
   
      // cmd is shared by every non-transaction method of this object, so its parameters are
      // cleared after the run; otherwise the same names would be sent again with the next command.
      // If docommand throws, the clear and disconnect steps are not reached.
      docommand(sqlCommand);
      cmd.Parameters.Clear();
      disconnect();


    }

    /// <summary>
    /// Rewrites the descriptive columns of the row keyed by _ID_tbl_Anb_G. Dt_C, Tm_C,
    /// ID_tbl_SalMaly, ID_tbl_Users, both S1 columns and the last-update stamp keep their stored
    /// values; the S1 columns and the stamp have their own update methods.
    /// </summary>
    public void Update()
    {
      connect();
      string sqlCommand = @"update tbl_Anb_G set ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                ID_tbl_G_Tee=@_ID_tbl_G_Tee,
                                                ID_tbl_Kala_Search_Ba_Kala=@_ID_tbl_Kala_Search_Ba_Kala,
                                                ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                Min_Mnd_Kala=@_Min_Mnd_Kala,
                                                Dc=@_Dc,
                                                Dt=@_Dt, 
                                                cmbCheck_Sh_Kala=@_cmbCheck_Sh_Kala
                                                where ID_tbl_Anb_G=@_ID_tbl_Anb_G";
      cmd.Parameters.AddWithValue("_ID_tbl_Anb_G", SqlDbType.BigInt).Value = _ID_tbl_Anb_G;
      cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
      // Same zero-to-NULL rule as Insert, so setting _ID_tbl_G_Tee to 0 clears this column on
      // update.
      if (_ID_tbl_G_Tee == 0)
        cmd.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlInt32.Null);
      else
        cmd.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = _ID_tbl_G_Tee;
      // Likewise, setting _ID_tbl_Kala_Search_Ba_Kala to 0 stores NULL here.
      if (_ID_tbl_Kala_Search_Ba_Kala == 0)
        cmd.Parameters.AddWithValue("_ID_tbl_Kala_Search_Ba_Kala", SqlInt64.Null);
      else
        cmd.Parameters.AddWithValue("_ID_tbl_Kala_Search_Ba_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala_Search_Ba_Kala;
      cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
      cmd.Parameters.AddWithValue("_Min_Mnd_Kala", SqlDbType.BigInt).Value = _Min_Mnd_Kala;
      cmd.Parameters.AddWithValue("_Dc", SqlDbType.NVarChar).Value = _Dc;
      cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
      cmd.Parameters.AddWithValue("_cmbCheck_Sh_Kala", SqlDbType.NVarChar).Value = _cmbCheck_Sh_Kala;
      
      

      docommand(sqlCommand);
      cmd.Parameters.Clear();
      disconnect();


    }

    /// <summary>
    /// Writes only ID_tbl_S1_Kasr for the row in _ID_tbl_Anb_G, on its own connection; 0 is stored
    /// as 0, not NULL.
    /// </summary>
    public void Update_Hesab_Kasr()
    {
      connect();
      string sqlCommand = @"update tbl_Anb_G set ID_tbl_S1_Kasr=@_ID_tbl_S1_Kasr
                                                where ID_tbl_Anb_G=@_ID_tbl_Anb_G";
      cmd.Parameters.AddWithValue("_ID_tbl_Anb_G", SqlDbType.BigInt).Value = _ID_tbl_Anb_G;
      cmd.Parameters.AddWithValue("_ID_tbl_S1_Kasr", SqlDbType.BigInt).Value = _ID_tbl_S1_Kasr;
      docommand(sqlCommand);
      cmd.Parameters.Clear();
      disconnect();

    }

    /// <summary>
    /// Writes only ID_tbl_S1_Ezafi for the row in _ID_tbl_Anb_G, on its own connection; 0 is stored
    /// as 0.
    /// </summary>
    public void Update_Hesab_Ezafi()
    {
      connect();
      string sqlCommand = @"update tbl_Anb_G set ID_tbl_S1_Ezafi=@_ID_tbl_S1_Ezafi
                                                where ID_tbl_Anb_G=@_ID_tbl_Anb_G";
      cmd.Parameters.AddWithValue("_ID_tbl_Anb_G", SqlDbType.BigInt).Value = _ID_tbl_Anb_G;
      cmd.Parameters.AddWithValue("_ID_tbl_S1_Ezafi", SqlDbType.BigInt).Value = _ID_tbl_S1_Ezafi;
      docommand(sqlCommand);
      cmd.Parameters.Clear();
      disconnect();
    }

    /// <summary>
    /// Writes the last-update stamp (date, time and user) that Chek_AllReady_Updated compares. It
    /// must run after each edit for that check to detect the change.
    /// </summary>
    public void Update_LastUp()
    {
      connect();
      string sqlCommand = @"update tbl_Anb_G set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Anb_G=@_ID_tbl_Anb_G";
      cmd.Parameters.AddWithValue("_ID_tbl_Anb_G", SqlDbType.BigInt).Value = _ID_tbl_Anb_G;
      cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
      cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up; 
      // The user id comes from the first row of GlobalVars.dtPermissionUser, not from
      // _ID_tbl_Users_Up. An empty table or a non-numeric value throws, and with no try block here
      // the exception reaches the caller.
      cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
      docommand(sqlCommand);
      cmd.Parameters.Clear();
      disconnect();

    }

    /// <summary>
    /// Deletes the row keyed by _ID_tbl_Anb_G; no other field is read.
    /// </summary>
    public void Delete()
    {
      connect();
      string sqlCommand = "delete tbl_Anb_G where ID_tbl_Anb_G=@_ID_tbl_Anb_G";
      cmd.Parameters.AddWithValue("_ID_tbl_Anb_G", SqlDbType.BigInt).Value = _ID_tbl_Anb_G;
      docommand(sqlCommand);
      cmd.Parameters.Clear();
      disconnect();
    }

    /// <summary>
    /// Runs a query string built by the caller on its own connection and returns the filled table.
    /// No parameters are bound, so any values must already be written into the query text.
    /// </summary>
    public DataTable select(string query)
    {
      DataTable dt = new DataTable();
      connect();
      dt = dataselect(query);
      cmd.Parameters.Clear();
      disconnect();
      return dt;
    }
    /// <summary>
    /// Returns true when the stored row still matches the snapshot dt_Old taken before editing.
    /// Returns false after a warning box when the row is gone, its stamp differs, or any step
    /// throws. dt_Old needs a first row with ID_tbl_Users_Up, Dt_Up and Tm_Up columns.
    /// </summary>
    public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Anb_G1)
    {
      try
      {
        ShamsiDate ShDate = new ShamsiDate();
        DataTable dt = new DataTable();
        // Both reads also filter on the current fiscal year, so a row that exists only under
        // another year is treated the same as a deleted one.
        dt = select("select ID_tbl_Anb_G from tbl_Anb_G where ID_tbl_Anb_G=" + ID_tbl_Anb_G1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
        if (!(dt.Rows.Count > 0))
        {
          FarsiMessageBox.MsgBox.ShowMessage(0, ".انبارگردانی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
          return false;
        }
        dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Anb_G where ID_tbl_Anb_G=" + ID_tbl_Anb_G1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
        // A NULL column reads as an empty string through ToString. Empty or "0" means the row was
        // never stamped, so it passes without the date and time checks.
        if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
          return true;
        // The ids are compared as strings. Example: stored 4 with snapshot 3 shows the warning and
        // returns false; stored 3 with snapshot 3 goes on to the date check.
        if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
        {
          FarsiMessageBox.MsgBox.ShowMessage(0, ".انبارگردانی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
          return false;
        }

        /////////////////////////////////// Sh_Date_Up

        if (!ShDate.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
        {
          // Reached when ShDate.Check_Date_IS_Equal_Or_No rejects the stored and snapshot Dt_Up
          // values; the same warning is shown as for a user mismatch.
          FarsiMessageBox.MsgBox.ShowMessage(0, ".انبارگردانی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
          return false;
        }

        /////////////////////////////////// Sh_Time_Up

        if (!ShDate.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
        {
          // Reached when ShDate.Check_Time rejects the stored and snapshot Tm_Up values; the
          // checks run in the order user, date, time, and the first failure decides the result.
          FarsiMessageBox.MsgBox.ShowMessage(0, ".انبارگردانی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
          return false;
        }

        // Reached only when the user, date and time checks have all passed.
        return true;
      }
      catch (Exception ex)
      {
        // Any exception, such as dt_Old having no rows or lacking a column, is shown with its own
        // message and counts as a failed check.
        FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
        return false;
      }
    }
    /// <summary>
    /// Uses the same columns and zero-to-NULL rules as Insert but runs on cmd1 through docommand1
    /// without connecting or disconnecting. Several such calls can therefore run in sequence on
    /// whatever cmd1 carries. The result is docommand1's bool.
    /// </summary>
    public bool Insert_Taransaction()
    {
      try
      {
        string sqlCommand = @"insert into tbl_Anb_G(ID_tbl_Anbar,
                                                ID_tbl_G_Tee,
                                                ID_tbl_Kala_Search_Ba_Kala,
                                                ID_tbl_TarafHesab,
                                                Min_Mnd_Kala,
                                                Dc,
                                                Dt, 
                                                Dt_C, 
                                                Tm_C, 
                                                cmbCheck_Sh_Kala, 
                                                ID_tbl_S1_Kasr, 
                                                ID_tbl_S1_Ezafi, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_ID_tbl_Anbar,
                                                @_ID_tbl_G_Tee,
                                                @_ID_tbl_Kala_Search_Ba_Kala,
                                                @_ID_tbl_TarafHesab,
                                                @_Min_Mnd_Kala,
                                                @_Dc,
                                                @_Dt, 
                                                @_Dt_C, 
                                                @_Tm_C, 
                                                @_cmbCheck_Sh_Kala, 
                                                @_ID_tbl_S1_Kasr, 
                                                @_ID_tbl_S1_Ezafi,
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

        cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
        if (_ID_tbl_G_Tee == 0)
          cmd1.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlInt32.Null);
        else
          cmd1.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = _ID_tbl_G_Tee;

        if (_ID_tbl_Kala_Search_Ba_Kala == 0)
          cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Search_Ba_Kala", SqlInt64.Null);
        else
          cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Search_Ba_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala_Search_Ba_Kala;

        cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
        cmd1.Parameters.AddWithValue("_Min_Mnd_Kala", SqlDbType.BigInt).Value = _Min_Mnd_Kala;
        cmd1.Parameters.AddWithValue("_Dc", SqlDbType.NVarChar).Value = _Dc;
        cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
        cmd1.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
        cmd1.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
        cmd1.Parameters.AddWithValue("_cmbCheck_Sh_Kala", SqlDbType.NVarChar).Value = _cmbCheck_Sh_Kala;
        cmd1.Parameters.AddWithValue("_ID_tbl_S1_Kasr", SqlDbType.BigInt).Value = _ID_tbl_S1_Kasr;
        cmd1.Parameters.AddWithValue("_ID_tbl_S1_Ezafi", SqlDbType.BigInt).Value = _ID_tbl_S1_Ezafi;
        // As in Insert, the fiscal year comes from GlobalVars rather than the _ID_tbl_SalMaly
        // field.
        cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
        cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
        cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
        cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
        cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
        // The parameters are cleared on both outcomes so cmd1 is ready for the next call in the
        // sequence. An exception skips this, and the catch returns false with the parameters still
        // attached.
        if (docommand1(sqlCommand))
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
        return false;
      }
    }

    /// <summary>
    /// Transaction counterpart of Update; it leaves the same columns untouched and returns
    /// docommand1's result, or false on an exception.
    /// </summary>
    public bool Update_Taransaction()
    {
      try
      {
        string sqlCommand = @"update tbl_Anb_G set ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                ID_tbl_G_Tee=@_ID_tbl_G_Tee,
                                                ID_tbl_Kala_Search_Ba_Kala=@_ID_tbl_Kala_Search_Ba_Kala,
                                                ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                Min_Mnd_Kala=@_Min_Mnd_Kala,
                                                Dc=@_Dc,
                                                Dt=@_Dt, 
                                                cmbCheck_Sh_Kala=@_cmbCheck_Sh_Kala
                                                where ID_tbl_Anb_G=@_ID_tbl_Anb_G";
        cmd1.Parameters.AddWithValue("_ID_tbl_Anb_G", SqlDbType.BigInt).Value = _ID_tbl_Anb_G;
        cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
        // Zero-to-NULL rule as in Update.
        if (_ID_tbl_G_Tee == 0)
          cmd1.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlInt32.Null);
        else
          cmd1.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = _ID_tbl_G_Tee;
        if (_ID_tbl_Kala_Search_Ba_Kala == 0)
          cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Search_Ba_Kala", SqlInt64.Null);
        else
          cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Search_Ba_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala_Search_Ba_Kala;
        cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
        cmd1.Parameters.AddWithValue("_Min_Mnd_Kala", SqlDbType.BigInt).Value = _Min_Mnd_Kala;
        cmd1.Parameters.AddWithValue("_Dc", SqlDbType.NVarChar).Value = _Dc;
        cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
      
        cmd1.Parameters.AddWithValue("_cmbCheck_Sh_Kala", SqlDbType.NVarChar).Value = _cmbCheck_Sh_Kala;
        if (docommand1(sqlCommand))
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
        return false;
      }
    }

    /// <summary>
    /// Transaction counterpart of Update_Hesab_Kasr: writes only ID_tbl_S1_Kasr on cmd1 and returns
    /// the command's success.
    /// </summary>
    public bool Update_Hesab_Kasr_Taransaction()
    {
      try
      {
        string sqlCommand = @"update tbl_Anb_G set ID_tbl_S1_Kasr=@_ID_tbl_S1_Kasr
                                                where ID_tbl_Anb_G=@_ID_tbl_Anb_G";
        cmd1.Parameters.AddWithValue("_ID_tbl_Anb_G", SqlDbType.BigInt).Value = _ID_tbl_Anb_G;
        cmd1.Parameters.AddWithValue("_ID_tbl_S1_Kasr", SqlDbType.BigInt).Value = _ID_tbl_S1_Kasr;
        if (docommand1(sqlCommand))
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
        return false;
      }

    }

    /// <summary>
    /// Transaction counterpart of Update_Hesab_Ezafi: writes only ID_tbl_S1_Ezafi on cmd1 and
    /// returns the command's success.
    /// </summary>
    public bool Update_Hesab_Ezafi_Taransaction()
    {
      try
      {
        string sqlCommand = @"update tbl_Anb_G set ID_tbl_S1_Ezafi=@_ID_tbl_S1_Ezafi
                                                where ID_tbl_Anb_G=@_ID_tbl_Anb_G";
        cmd1.Parameters.AddWithValue("_ID_tbl_Anb_G", SqlDbType.BigInt).Value = _ID_tbl_Anb_G;
        cmd1.Parameters.AddWithValue("_ID_tbl_S1_Ezafi", SqlDbType.BigInt).Value = _ID_tbl_S1_Ezafi;
        if (docommand1(sqlCommand))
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
        return false;
      }
    }

    /// <summary>
    /// Writes the same stamp as Update_LastUp. Here a failure in the dtPermissionUser lookup or in
    /// int.Parse is caught and returned as false instead of thrown.
    /// </summary>
    public bool Update_LastUp_Taransaction()
    {
      try
      {
        string sqlCommand = @"update tbl_Anb_G set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Anb_G=@_ID_tbl_Anb_G";
        cmd1.Parameters.AddWithValue("_ID_tbl_Anb_G", SqlDbType.BigInt).Value = _ID_tbl_Anb_G;
        cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
        cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
        // As in Update_LastUp, _ID_tbl_Users_Up is ignored; the user id comes from the first
        // permission row.
        cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
        if (docommand1(sqlCommand))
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
        return false;
      }

    }

    /// <summary>
    /// Transaction counterpart of Delete; removes the row keyed by _ID_tbl_Anb_G through cmd1 and
    /// returns docommand1's result.
    /// </summary>
    public bool Delete_Taransaction()
    {
      try
      {
        string sqlCommand = "delete tbl_Anb_G where ID_tbl_Anb_G=@_ID_tbl_Anb_G";
        cmd1.Parameters.AddWithValue("_ID_tbl_Anb_G", SqlDbType.BigInt).Value = _ID_tbl_Anb_G;
       
        
        if (docommand1(sqlCommand))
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
        return false;
      }

    }

    /// <summary>
    /// Reads through cmd1 with dataselect1 without connecting or disconnecting, so it uses the same
    /// command as the _Taransaction writes. Unlike those methods it has no try block, so errors
    /// reach the caller.
    /// </summary>
    public DataTable select_Taransaction(string query)
    {
      DataTable dt = new DataTable();
      dt = dataselect1(query);
      cmd1.Parameters.Clear();
      return dt;
    }
    
  }
}
