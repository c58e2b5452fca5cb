/*
 * Maps one tbl_G_Tee row onto public fields and writes it through the connection, command and
 * helpers inherited from DataAccessLayer. Callers set the fields first and then call insert,
 * update, update_Parent or delete. Each of these connects, binds the fields as named parameters,
 * runs the statement with docommand, clears the parameters and disconnects. select instead runs
 * the query text it is given and returns the table dataselect produces. Because cmd is inherited
 * and reused, clearing its parameters after every statement keeps one call's names from adding to
 * the next call's.
 */
using System.Windows.Forms;
using System.Data;
using DataLayer;
using System.Data.SqlClient;
using FarsiMessageBox;


namespace ClassLayer.Amaliyat_Paye
{
    public class G_Tee_Class : DataAccessLayer
    {
        /// <summary>
        /// Key that update, update_Parent and delete use to pick the row; insert does not use it,
        /// and the new row's key is not read back here.
        /// </summary>
        public int _ID_tbl_G_Tee;
        public string _G_Nam;
        public int _G_Parnt_Cod;
        public int _G_Bnch_Level;
        public string _Ful_Bach_Nam;
        public void insert()
        {
            connect();
            string query = @"insert into tbl_G_Tee(G_Nam,
                                                      G_Parnt_Cod,
                                                      G_Bnch_Level,
                                                      Ful_Bach_Nam)
                                                      values(@_G_Nam,
                                                      @_G_Parnt_Cod,
                                                      @_G_Bnch_Level,
                                                      @_Ful_Bach_Nam)";
            cmd.Parameters.AddWithValue("_G_Nam", SqlDbType.NVarChar).Value = _G_Nam;
            cmd.Parameters.AddWithValue("_G_Parnt_Cod", SqlDbType.Int).Value = _G_Parnt_Cod;
            cmd.Parameters.AddWithValue("_G_Bnch_Level", SqlDbType.Int).Value = _G_Bnch_Level;
            cmd.Parameters.AddWithValue("_Ful_Bach_Nam", SqlDbType.NVarChar).Value = _Ful_Bach_Nam;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites only G_Nam and Ful_Bach_Nam; the stored G_Parnt_Cod and G_Bnch_Level stay as
        /// they are, whatever the fields hold.
        /// </summary>
        public void update()
        {
            connect();
            string query = @"update tbl_G_Tee set G_Nam=@_G_Nam,
                                                      Ful_Bach_Nam=@_Ful_Bach_Nam
                                                      where ID_tbl_G_Tee=@_ID_tbl_G_Tee";
            cmd.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = _ID_tbl_G_Tee;

            cmd.Parameters.AddWithValue("_G_Nam", SqlDbType.NVarChar).Value = _G_Nam;
            cmd.Parameters.AddWithValue("_Ful_Bach_Nam", SqlDbType.NVarChar).Value = _Ful_Bach_Nam;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Narrower than update: only Ful_Bach_Nam changes, so the stored G_Nam is left untouched.
        /// </summary>
        public void update_Parent()
        {
            connect();
            string query = @"update tbl_G_Tee set Ful_Bach_Nam=@_Ful_Bach_Nam
                                                  where ID_tbl_G_Tee=@_ID_tbl_G_Tee";
            cmd.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = _ID_tbl_G_Tee;
            cmd.Parameters.AddWithValue("_Ful_Bach_Nam", SqlDbType.NVarChar).Value = _Ful_Bach_Nam;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void delete()
        {
            connect();
            string query = "delete tbl_G_Tee where ID_tbl_G_Tee=@_ID_tbl_G_Tee";
            cmd.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = _ID_tbl_G_Tee;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }


        public DataTable select(string query)
        {
            connect();
            DataTable dt = new DataTable();
            // The empty DataTable created above is replaced by dataselect's result, and that
            // result is what callers receive.
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
    }
}
