/*
 * Reads and writes rows of table tbl_Aglm_NobatKar_Sabt_Karkard, each of which links
 * ID_tbl_Aglm_Sabt_Karkard, ID_tbl_Sabt_Karkard and ID_tbl_Nbt with two amounts, Mbg and Mbg1. The
 * caller sets public fields and calls one method. That method binds just the fields its statement
 * names on a command inherited from DataAccessLayer, runs the statement and clears the parameters.
 * Methods without a suffix connect and disconnect around cmd, while the _Taransaction methods use
 * cmd1 with docommand1 or dataselect1, leave the connection to the caller and return a Boolean.
 * Mbg and Mbg1 are written by separate update methods, so updating one keeps the other as stored.
 */
using System;
using System.Data;
using DataLayer;

namespace ClassLayer.Hogog
{
    public class tbl_Aglm_NobatKar_Sabt_Karkard_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key, used only by the where clauses of Update, Update_Mbg1, Delete and their
        /// transaction forms; Insert does not send it.
        /// </summary>
        public long _ID_tbl_Aglm_NobatKar_Sabt_Karkard;
        public long _ID_tbl_Sabt_Karkard;
        /// <summary>
        /// Together with _ID_tbl_Nbt, forms the pair that Update1 matches on; on its own it is the
        /// filter of Delete_BY_ID_tbl_Aglm_Sabt_Karkard.
        /// </summary>
        public long _ID_tbl_Aglm_Sabt_Karkard;
        public int _ID_tbl_Nbt;
        /// <summary>
        /// Written by Insert, Update and Update1, while Mbg1 is written only by Insert and
        /// Update_Mbg1, including their transaction forms.
        /// </summary>
        public Double _Mbg;
        public Double _Mbg1;
        /// <summary>
        /// Adds a row with both link keys, ID_tbl_Nbt, Mbg and Mbg1. The row's own key
        /// _ID_tbl_Aglm_NobatKar_Sabt_Karkard is not sent, and docommand's result is not read.
        /// </summary>
        public void Insert()
        {
            DataAccessLayer.connect();
            string query = @"insert into tbl_Aglm_NobatKar_Sabt_Karkard(ID_tbl_Aglm_Sabt_Karkard,ID_tbl_Sabt_Karkard,
                                                ID_tbl_Nbt,
                                                Mbg,Mbg1)
                                                values(@_ID_tbl_Aglm_Sabt_Karkard,@_ID_tbl_Sabt_Karkard,
                                                @_ID_tbl_Nbt,
                                                @_Mbg,@_Mbg1)";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Sabt_Karkard;
            cmd.Parameters.AddWithValue("_ID_tbl_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Sabt_Karkard;
            cmd.Parameters.AddWithValue("_ID_tbl_Nbt", SqlDbType.BigInt).Value = this._ID_tbl_Nbt;
            cmd.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = this._Mbg;
            cmd.Parameters.AddWithValue("_Mbg1", SqlDbType.Decimal).Value = this._Mbg1;

            base.docommand(query);

            // Clearing keeps the five parameters from staying on the inherited cmd and reaching
            // the next statement it runs.
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Changes Mbg of the one row keyed by _ID_tbl_Aglm_NobatKar_Sabt_Karkard; Mbg1 and the
        /// link keys stay as stored.
        /// </summary>
        public void Update()
        {
            DataAccessLayer.connect();
            string query = @"update tbl_Aglm_NobatKar_Sabt_Karkard set Mbg=@_Mbg
                                                where ID_tbl_Aglm_NobatKar_Sabt_Karkard=@_ID_tbl_Aglm_NobatKar_Sabt_Karkard";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_NobatKar_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_NobatKar_Sabt_Karkard;
            cmd.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = this._Mbg;

            base.docommand(query);

            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Counterpart of Update for Mbg1 alone, using the same row key: key 40 with _Mbg1 = 250
        /// sets Mbg1 of row 40 to 250 and keeps its Mbg.
        /// </summary>
        public void Update_Mbg1()
        {
            DataAccessLayer.connect();
            string query = @"update tbl_Aglm_NobatKar_Sabt_Karkard set Mbg1=@_Mbg1
                                                where ID_tbl_Aglm_NobatKar_Sabt_Karkard=@_ID_tbl_Aglm_NobatKar_Sabt_Karkard";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_NobatKar_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_NobatKar_Sabt_Karkard;
            cmd.Parameters.AddWithValue("_Mbg1", SqlDbType.Decimal).Value = this._Mbg1;

            base.docommand(query);

            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Matches on the pair ID_tbl_Aglm_Sabt_Karkard and ID_tbl_Nbt instead of the row key, so
        /// every row matching both gets the new Mbg: with 7 and 2, rows (7,2) change while (7,3)
        /// and (8,2) do not.
        /// </summary>
        public void Update1()
        {
            DataAccessLayer.connect();
            string query = @"update tbl_Aglm_NobatKar_Sabt_Karkard set Mbg=@_Mbg
                                                where ID_tbl_Aglm_Sabt_Karkard=@_ID_tbl_Aglm_Sabt_Karkard and ID_tbl_Nbt=@_ID_tbl_Nbt";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Sabt_Karkard;
            cmd.Parameters.AddWithValue("_ID_tbl_Nbt", SqlDbType.BigInt).Value = this._ID_tbl_Nbt;
            cmd.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = this._Mbg;

            base.docommand(query);

            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Removes one row by its own key; the link fields are ignored.
        /// </summary>
        public void Delete()
        {
            DataAccessLayer.connect();
            string query = "delete tbl_Aglm_NobatKar_Sabt_Karkard where ID_tbl_Aglm_NobatKar_Sabt_Karkard=@_ID_tbl_Aglm_NobatKar_Sabt_Karkard";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_NobatKar_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_NobatKar_Sabt_Karkard;

            base.docommand(query);

            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Removes all rows of the given ID_tbl_Aglm_Sabt_Karkard, whatever their ID_tbl_Nbt; zero
        /// matches simply deletes nothing.
        /// </summary>
        public void Delete_BY_ID_tbl_Aglm_Sabt_Karkard()
        {
            DataAccessLayer.connect();
            string query = "delete tbl_Aglm_NobatKar_Sabt_Karkard where ID_tbl_Aglm_Sabt_Karkard=@_ID_tbl_Aglm_Sabt_Karkard";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Sabt_Karkard;

            base.docommand(query);

            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Removes every row sharing _ID_tbl_Sabt_Karkard, across all ID_tbl_Nbt and
        /// ID_tbl_Aglm_Sabt_Karkard values.
        /// </summary>
        public void Delete_BY_ID_tbl_Sabt_Karkard()
        {
            DataAccessLayer.connect();
            string query = "delete tbl_Aglm_NobatKar_Sabt_Karkard where ID_tbl_Sabt_Karkard=@_ID_tbl_Sabt_Karkard";
            cmd.Parameters.AddWithValue("_ID_tbl_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Sabt_Karkard;

            base.docommand(query);

            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Removes every row for the given ID_tbl_Nbt across all ID_tbl_Aglm_Sabt_Karkard values, a
        /// wider sweep than Update1's pair match: with _ID_tbl_Nbt = 2, rows (7,2) and (8,2) both
        /// go.
        /// </summary>
        public void Delete_BY_ID_tbl_Nbt()
        {
            DataAccessLayer.connect();
            string query = "delete tbl_Aglm_NobatKar_Sabt_Karkard where ID_tbl_Nbt=@_ID_tbl_Nbt";
            cmd.Parameters.AddWithValue("_ID_tbl_Nbt", SqlDbType.BigInt).Value = this._ID_tbl_Nbt;

            base.docommand(query);

            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Runs caller-supplied SQL text unchanged through dataselect between connect and
        /// disconnect and returns the table; this method binds no parameters, so values must
        /// already be in the text.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            DataAccessLayer.connect();
            dt = base.dataselect(query);

            cmd.Parameters.Clear();
            base.disconnect();
            return dt;
        }
        #region Transaction
        /// <summary>
        /// Same insert as Insert, but on cmd1 and without connect or disconnect; returns
        /// docommand1's Boolean, or false if the block throws.
        /// </summary>
        public Boolean Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Aglm_NobatKar_Sabt_Karkard(ID_tbl_Aglm_Sabt_Karkard,ID_tbl_Sabt_Karkard,
                                                ID_tbl_Nbt,
                                                Mbg,Mbg1)
                                                values(@_ID_tbl_Aglm_Sabt_Karkard,@_ID_tbl_Sabt_Karkard,
                                                @_ID_tbl_Nbt,
                                                @_Mbg,@_Mbg1)";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_ID_tbl_Nbt", SqlDbType.BigInt).Value = this._ID_tbl_Nbt;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = this._Mbg;
                cmd1.Parameters.AddWithValue("_Mbg1", SqlDbType.Decimal).Value = this._Mbg1;

                // Both outcomes clear cmd1's parameters, so a later call in the same batch starts
                // from an empty collection.
                if (base.docommand1(query))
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
                // Any exception becomes false and is not passed on, so callers see a failed bind
                // or statement only as the return value.
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update: sets Mbg of the row keyed by
        /// _ID_tbl_Aglm_NobatKar_Sabt_Karkard and returns docommand1's result.
        /// </summary>
        public Boolean Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Aglm_NobatKar_Sabt_Karkard set Mbg=@_Mbg
                                                where ID_tbl_Aglm_NobatKar_Sabt_Karkard=@_ID_tbl_Aglm_NobatKar_Sabt_Karkard";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_NobatKar_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_NobatKar_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = this._Mbg;

                if (base.docommand1(query))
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
        /// Transactional form of Update_Mbg1; only Mbg1 of the keyed row changes.
        /// </summary>
        public Boolean Update_Mbg1_Taransaction()
        {
            try
            {
                string query = @"update tbl_Aglm_NobatKar_Sabt_Karkard set Mbg1=@_Mbg1
                                                where ID_tbl_Aglm_NobatKar_Sabt_Karkard=@_ID_tbl_Aglm_NobatKar_Sabt_Karkard";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_NobatKar_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_NobatKar_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_Mbg1", SqlDbType.Decimal).Value = this._Mbg1;

                if (base.docommand1(query))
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
        /// Transactional form of Update1, matching on both ID_tbl_Aglm_Sabt_Karkard and ID_tbl_Nbt,
        /// so several rows can change in one call.
        /// </summary>
        public Boolean Update1_Taransaction()
        {
            try
            {
                string query = @"update tbl_Aglm_NobatKar_Sabt_Karkard set Mbg=@_Mbg
                                                where ID_tbl_Aglm_Sabt_Karkard=@_ID_tbl_Aglm_Sabt_Karkard and ID_tbl_Nbt=@_ID_tbl_Nbt";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_ID_tbl_Nbt", SqlDbType.BigInt).Value = this._ID_tbl_Nbt;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = this._Mbg;

                if (base.docommand1(query))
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
        /// Deletes the single keyed row on cmd1 and returns docommand1's Boolean.
        /// </summary>
        public Boolean Delete_Taransaction()
        {
            try
            {
                string query = "delete tbl_Aglm_NobatKar_Sabt_Karkard where ID_tbl_Aglm_NobatKar_Sabt_Karkard=@_ID_tbl_Aglm_NobatKar_Sabt_Karkard";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_NobatKar_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_NobatKar_Sabt_Karkard;

                if (base.docommand1(query))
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
        /// Deletes on cmd1 all rows for _ID_tbl_Aglm_Sabt_Karkard; the Boolean does not say how
        /// many rows were removed.
        /// </summary>
        public Boolean Delete_BY_ID_tbl_Aglm_Sabt_Karkard_Taransaction()
        {
            try
            {
                string query = "delete tbl_Aglm_NobatKar_Sabt_Karkard where ID_tbl_Aglm_Sabt_Karkard=@_ID_tbl_Aglm_Sabt_Karkard";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Sabt_Karkard;

                if (base.docommand1(query))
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
        /// Deletes on cmd1 all rows sharing _ID_tbl_Sabt_Karkard.
        /// </summary>
        public Boolean Delete_BY_ID_tbl_Sabt_Karkard_Taransaction()
        {
            try
            {
                string query = "delete tbl_Aglm_NobatKar_Sabt_Karkard where ID_tbl_Sabt_Karkard=@_ID_tbl_Sabt_Karkard";
                cmd1.Parameters.AddWithValue("_ID_tbl_Sabt_Karkard", SqlDbType.BigInt).Value = this._ID_tbl_Sabt_Karkard;

                if (base.docommand1(query))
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
        /// Deletes on cmd1 every row with the given ID_tbl_Nbt, whichever ID_tbl_Aglm_Sabt_Karkard
        /// it belongs to.
        /// </summary>
        public Boolean Delete_BY_ID_tbl_Nbt_Taransaction()
        {
            try
            {
                string query = "delete tbl_Aglm_NobatKar_Sabt_Karkard where ID_tbl_Nbt=@_ID_tbl_Nbt";
                cmd1.Parameters.AddWithValue("_ID_tbl_Nbt", SqlDbType.BigInt).Value = this._ID_tbl_Nbt;

                if (base.docommand1(query))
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
        /// Runs caller-supplied SQL on cmd1 through dataselect1 without connecting; unlike the
        /// other transaction methods it has no try block, so an exception from dataselect1 reaches
        /// the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = base.dataselect1(query);

            cmd1.Parameters.Clear();
            return dt;
        }
        #endregion
    }
}
