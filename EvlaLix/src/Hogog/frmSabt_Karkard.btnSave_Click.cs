/*
 * Writes the sheet held in dg to the database once Check_Valid_Values and Check_Date_Hokm both
 * return true. Cell values are copied into the fields of Sabt_Karkard_Class,
 * aglam_Sabt_Karkard_Class, Morakhasi_Sabt_Karkard and NobatKar_Sabt_Karkard_Class, and each
 * object is then told to insert or update. The same objects serve every row, so each field is
 * assigned or reset before every call. IDs the database creates are read back inside the
 * transaction and kept in ID_tbl_Sabt_Karkard1 and in the ID_tbl_Aglm_Sabt_Karkard cells, and
 * those values choose insert or update on this save and on later ones. After a commit Load_Dt
 * reloads the form; after a failure the catch block rolls back and, for an add, puts the form back
 * into its unsaved state.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Linq;
using DevComponents.DotNetBar.Controls;
using DataLayer;
using ClassLayer;
using FarsiMessageBox;
using System.Data.SqlClient;
using DorlaRex;
using System.Drawing.Drawing2D;
using CrystalDecisions.CrystalReports.Engine;
namespace EvlaLix.Hogog
{
    public partial class frmSabt_Karkard : Form
    {
        #region

        /// <summary>
        /// Saves the attendance sheet shown in the grid. A new sheet (ID_tbl_Sabt_Karkard1 == 0)
        /// gets a header row, then one line per grid row, then its leave and shift rows. An
        /// existing sheet updates its header and updates or inserts each line. Every write goes
        /// through DataAccessLayer.objTrans and is committed only after all rows are written. Any
        /// failure throws and is rolled back in the catch block.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Captured before the try block because ID_tbl_Sabt_Karkard1 is overwritten with the
            // new header ID partway through an add. The catch block needs the value from the start
            // of the click to know whether the failed save began as an add.
            bool is_Add = ID_tbl_Sabt_Karkard1 == 0;

            // Everything that can throw sits inside this try, including every int.Parse and
            // double.Parse of a cell. A bad value anywhere therefore ends in the single catch
            // block below instead of escaping the click handler.
            try
            {



                // The wait cursor is reset by hand on each way out: after each of the two early
                // returns, at the end of this block, and in the catch block. The finally block
                // does not touch the cursor.
                this.Cursor = Cursors.WaitCursor;

                // Validation runs before any database write. Returning here leaves the data
                // unchanged, and the finally block still closes the connection.
                if (!Check_Valid_Values())
                {
                    // The reset is needed here because the return skips the reset at the end of
                    // the try block.
                    this.Cursor = Cursors.Default;
                    return;
                }
                // Reached only when Check_Valid_Values passed. If either check returns false, the
                // click ends with no row written.
                if (!Check_Date_Hokm())
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                #region

                // A zero ID_tbl_Sabt_Karkard1 selects the add branch, and the else-if below tests
                // the opposite, so exactly one branch runs. After a successful add the field holds
                // the new header ID, so the next click on the same sheet takes the update branch.
                if (ID_tbl_Sabt_Karkard1 == 0)//add
                {
                    // Loop flag for the number search: 1 keeps searching and 0 means the number in
                    // txtN_Sabt_Karkard is free.
                    int ss = 1;
                    // Finds a sheet number not yet used in the current fiscal year. If the typed
                    // number exists, it is raised by one and checked again. For example, typing 5
                    // when 5 and 6 are taken ends at 7.
                    while (ss == 1)
                    {
                        // The typed number is parsed with int.Parse on each pass, so a non-numeric
                        // txtN_Sabt_Karkard throws here, before any row is written. This lookup
                        // and the max query use select rather than select_Taransaction.
                        dtSearch = S1_Class.select("select N_Sabt_Karkard from tbl_Sabt_Karkard where N_Sabt_Karkard="
                            + int.Parse(txtN_Sabt_Karkard.Text) + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        // A matching row means the number is already taken in this fiscal year. No
                        // row ends the search.
                        if (dtSearch.Rows.Count > 0)
                        {
                            ss = 1;
                            // The max is only tested for being empty, and its value is never used
                            // as the next number. The next try is still the current text plus one.
                            dtSearch = S1_Class.select("select max(N_Sabt_Karkard) as Last_N_Sabt_Karkard from tbl_Sabt_Karkard where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            // A non-empty max means the year already has sheets, so the number is
                            // bumped by one. An empty max means the year has no sheets, and
                            // numbering restarts at 1.
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_Sabt_Karkard"].ToString() != "")
                                txtN_Sabt_Karkard.Text = (int.Parse(txtN_Sabt_Karkard.Text) + 1).ToString();
                            else
                                txtN_Sabt_Karkard.Text = "1";
                        }
                        else
                        {
                            ss = 0;
                        }
                    }
                    // The header fields are filled only after the search loop, so _N_Sabt_Karkard
                    // gets the final free number, which is also the number left showing in
                    // txtN_Sabt_Karkard.
                    Sabt_Karkard_Class._N_Sabt_Karkard = int.Parse(txtN_Sabt_Karkard.Text);
                    // _Dt takes the text of txtDt exactly as typed, and nothing in this method
                    // parses or checks it.
                    Sabt_Karkard_Class._Dt = txtDt.Text;
                    Sabt_Karkard_Class._Mh = Current_Index_Mah;
                    // _Dt_C is produced by Tarikh_Shamsi.miladi_to_shamsi from DateTime.Now. _Tm_C
                    // uses the 24-hour pattern HH:mm:ss, so a save at five past two in the
                    // afternoon with 9 seconds stores 14:05:09.
                    Sabt_Karkard_Class._Dt_C = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    Sabt_Karkard_Class._Tm_C = DateTime.Now.ToString("HH:mm:ss");
                    // A false return is turned into an exception so that it reaches the catch
                    // block and its rollback. A bare new Exception() carries only the runtime's
                    // default message, and that is what the error box then shows.
                    if (!Sabt_Karkard_Class.Insert_Taransaction())
                        throw new System.Exception();

                    // Reads back the new header's ID inside the same transaction. It takes the
                    // newest header of this fiscal year for the current user. Every line, leave
                    // and shift row below is keyed by this ID, so it must be read before the row
                    // loop.
                    dtSearch = S1_Class.select_Taransaction("select top(1) ID_tbl_Sabt_Karkard from tbl_Sabt_Karkard where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " and ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " order by ID_tbl_Sabt_Karkard desc");
                    // Rows[0] throws if the query returns nothing, which also ends in a rollback.
                    // From this point a failure leaves ID_tbl_Sabt_Karkard1 non-zero, so the catch
                    // block resets it whenever is_Add is true.
                    ID_tbl_Sabt_Karkard1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sabt_Karkard"].ToString());

                    // Each pass fills aglam_Sabt_Karkard_Class from row i and inserts the line. It
                    // then reads the line's ID back and writes that line's Morakhasi and Nobat
                    // rows, so rows are inserted in the order they appear in dg.
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        // The class fields are reused for every grid row, so each hour/minute pair
                        // is reset to zero first. Without this, a blank cell would keep the
                        // previous employee's value, because a blank cell skips its parse.
                        aglam_Sabt_Karkard_Class._Karkard_Sat = 0;
                        aglam_Sabt_Karkard_Class._Karkard_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._EzefKar_Sat_Sat = 0;
                        aglam_Sabt_Karkard_Class._EzefKar_Sat_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._EzefKar_Tatil_Sat = 0;
                        aglam_Sabt_Karkard_Class._EzefKar_Tatil_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._Kar_Tatil_Sat = 0;
                        aglam_Sabt_Karkard_Class._Kar_Tatil_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._Ezef_Tld_Sat = 0;
                        aglam_Sabt_Karkard_Class._Ezef_Tld_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._Mamor_Sat = 0;
                        aglam_Sabt_Karkard_Class._Mamor_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._Morkhs_Sat = 0;
                        aglam_Sabt_Karkard_Class._Morkhs_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._Takhir_Sat = 0;
                        aglam_Sabt_Karkard_Class._Takhir_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._Kasr_Kar_Sat = 0;
                        aglam_Sabt_Karkard_Class._Kasr_Kar_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._Kasr_Kar_Sat_Bedon_Tamas = 0;
                        aglam_Sabt_Karkard_Class._Kasr_Kar_Sat_Bedon_Tamas1 = 0;
                        aglam_Sabt_Karkard_Class._Sat_Baz_Kh_Morkhs = 0;
                        aglam_Sabt_Karkard_Class._Sat_Baz_Kh_Morkhs1 = 0;

                        // These two IDs have no blank guard. long.Parse throws on an empty or
                        // non-numeric cell, and the whole save rolls back.
                        aglam_Sabt_Karkard_Class._ID_tbl_TarafHesab = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                        aglam_Sabt_Karkard_Class._ID_tbl_Sdr_Hkm = long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString());
                        // A blank value is written back into the grid as "0" so the int.Parse
                        // below does not throw.
                        if (dg["ID_tbl_VSzman", i].Value.ToString() == "")
                                 dg["ID_tbl_VSzman", i].Value = "0";
                        aglam_Sabt_Karkard_Class._ID_tbl_VSzman = int.Parse(dg["ID_tbl_VSzman", i].Value.ToString());
                        // Day counts such as Karkard_Roz are passed straight to int.Parse. Unlike
                        // the h:m cells, an empty day cell throws instead of storing 0.
                        aglam_Sabt_Karkard_Class._Karkard_Roz = int.Parse(dg["Karkard_Roz", i].Value.ToString());
                        // double.Parse here uses the current culture's decimal separator, unlike
                        // the leave hours below, which use the invariant culture.
                        aglam_Sabt_Karkard_Class._Karkard = double.Parse(dg["Karkard", i].Value.ToString());
                        // Karkard_K_Rz follows the same current-culture rule as Karkard. On a
                        // machine whose decimal separator is a dot, "7.5" reads as 7.5, while
                        // "7,5" treats the comma as a group separator and reads as 75.
                        aglam_Sabt_Karkard_Class._Karkard_K_Rz = double.Parse(dg["Karkard_K_Rz", i].Value.ToString());
                        // Hour fields are typed as "h:m". "7:30" stores 7 and 30, "8" stores 8 and
                        // 0, and an empty cell leaves both at zero. A non-numeric part makes
                        // int.Parse throw, which rolls back the whole save.
                        string[] mh = dg["Karkard_Sat", i].Value.ToString().Split(':');
                        if (mh[0].Trim() != "")
                            aglam_Sabt_Karkard_Class._Karkard_Sat = int.Parse(mh[0]);
                        // The length check covers a cell with no colon. "8".Split(':') yields a
                        // single element, so reading mh[1] without the check would go out of
                        // range.
                        if (mh.Length > 1 && mh[1].Trim() != "")
                            aglam_Sabt_Karkard_Class._Karkard_Sat1 = int.Parse(mh[1]);


                        // Karkard_Roz_Bim is a whole number with no blank guard, the same rule as
                        // Karkard_Roz.
                        aglam_Sabt_Karkard_Class._Karkard_Roz_Bim = int.Parse(dg["Karkard_Roz_Bim", i].Value.ToString());


                        // mh is reused for every h:m cell, and only the first two parts count.
                        // "2:15:40" stores 2 and 15, and the rest is dropped.
                        mh = dg["EzefKar_Sat_Sat", i].Value.ToString().Split(':');
                        // The Trim test only decides whether to parse at all. int.Parse itself
                        // accepts surrounding spaces, so " 2 :15" stores 2 and 15. A part made
                        // only of spaces is skipped and keeps the zero set at the top of the loop.
                        if (mh[0].Trim() != "")
                            aglam_Sabt_Karkard_Class._EzefKar_Sat_Sat = int.Parse(mh[0]);
                        if (mh.Length > 1 && mh[1].Trim() != "")
                            aglam_Sabt_Karkard_Class._EzefKar_Sat_Sat1 = int.Parse(mh[1]);

                        // Same h:m rule for EzefKar_Tatil_Sat. Each pair relies on its own zero
                        // reset at the top of the loop.
                        mh = dg["EzefKar_Tatil_Sat", i].Value.ToString().Split(':');
                        if (mh[0].Trim() != "")
                            aglam_Sabt_Karkard_Class._EzefKar_Tatil_Sat = int.Parse(mh[0]);
                        if (mh.Length > 1 && mh[1].Trim() != "")
                            aglam_Sabt_Karkard_Class._EzefKar_Tatil_Sat1 = int.Parse(mh[1]);

                        mh = dg["Kar_Tatil_Sat", i].Value.ToString().Split(':');
                        if (mh[0].Trim() != "")
                            aglam_Sabt_Karkard_Class._Kar_Tatil_Sat = int.Parse(mh[0]);
                        if (mh.Length > 1 && mh[1].Trim() != "")
                            aglam_Sabt_Karkard_Class._Kar_Tatil_Sat1 = int.Parse(mh[1]);

                        // int.Parse accepts a leading sign, so "-1:30" stores -1 and 30. Nothing
                        // in this method rejects negative parts.
                        mh = dg["Ezef_Tld_Sat", i].Value.ToString().Split(':');
                        if (mh[0].Trim() != "")
                            aglam_Sabt_Karkard_Class._Ezef_Tld_Sat = int.Parse(mh[0]);
                        if (mh.Length > 1 && mh[1].Trim() != "")
                            aglam_Sabt_Karkard_Class._Ezef_Tld_Sat1 = int.Parse(mh[1]);

                        // Mamor_Roz is a whole-day count parsed strictly. The matching Mamor_Sat
                        // cell is split as h:m, and blank parts stay at zero.
                        aglam_Sabt_Karkard_Class._Mamor_Roz = int.Parse(dg["Mamor_Roz", i].Value.ToString());
                        mh = dg["Mamor_Sat", i].Value.ToString().Split(':');
                        if (mh[0].Trim() != "")
                            aglam_Sabt_Karkard_Class._Mamor_Sat = int.Parse(mh[0]);
                        if (mh.Length > 1 && mh[1].Trim() != "")
                            aglam_Sabt_Karkard_Class._Mamor_Sat1 = int.Parse(mh[1]);

                        // The Morkhs pair follows the same pattern as Mamor: a strict day count
                        // and a lenient h:m cell.
                        aglam_Sabt_Karkard_Class._Morkhs_Roz = int.Parse(dg["Morkhs_Roz", i].Value.ToString());
                        mh = dg["Morkhs_Sat", i].Value.ToString().Split(':');
                        if (mh[0].Trim() != "")
                            aglam_Sabt_Karkard_Class._Morkhs_Sat = int.Parse(mh[0]);
                        if (mh.Length > 1 && mh[1].Trim() != "")
                            aglam_Sabt_Karkard_Class._Morkhs_Sat1 = int.Parse(mh[1]);


                        // These zeros are replaced on the next two lines. If either parse throws,
                        // the insert is never reached, so the zero is never written.
                        aglam_Sabt_Karkard_Class._M_R_S = 0;
                        aglam_Sabt_Karkard_Class._M_R_S1 = 0;
                        // M_R_S, M_R_S1 and Zkh_Morkhs are doubles read with the current culture,
                        // not h:m pairs. "7:30" in one of these cells makes double.Parse throw.
                        aglam_Sabt_Karkard_Class._M_R_S = double.Parse(dg["M_R_S", i].Value.ToString());
                        aglam_Sabt_Karkard_Class._M_R_S1 = double.Parse(dg["M_R_S1", i].Value.ToString());
                        aglam_Sabt_Karkard_Class._Zkh_Morkhs = double.Parse(dg["Zkh_Morkhs", i].Value.ToString());

                        // Ghibt_Roz and Bimary_Roz are strict whole numbers, so an empty cell
                        // throws.
                        aglam_Sabt_Karkard_Class._Ghibt_Roz = int.Parse(dg["Ghibt_Roz", i].Value.ToString());
                        aglam_Sabt_Karkard_Class._Bimary_Roz = int.Parse(dg["Bimary_Roz", i].Value.ToString());


                        // Takhir_Sat and the two Kasr_Kar cells below use the same lenient h:m
                        // split, and each part starts from the zero set at the top of the loop.
                        mh = dg["Takhir_Sat", i].Value.ToString().Split(':');
                        if (mh[0].Trim() != "")
                            aglam_Sabt_Karkard_Class._Takhir_Sat = int.Parse(mh[0]);
                        if (mh.Length > 1 && mh[1].Trim() != "")
                            aglam_Sabt_Karkard_Class._Takhir_Sat1 = int.Parse(mh[1]);

                        mh = dg["Kasr_Kar_Sat", i].Value.ToString().Split(':');
                        if (mh[0].Trim() != "")
                            aglam_Sabt_Karkard_Class._Kasr_Kar_Sat = int.Parse(mh[0]);
                        if (mh.Length > 1 && mh[1].Trim() != "")
                            aglam_Sabt_Karkard_Class._Kasr_Kar_Sat1 = int.Parse(mh[1]);


                        mh = dg["Kasr_Kar_Sat_Bedon_Tamas", i].Value.ToString().Split(':');
                        if (mh[0].Trim() != "")
                            aglam_Sabt_Karkard_Class._Kasr_Kar_Sat_Bedon_Tamas = int.Parse(mh[0]);
                        if (mh.Length > 1 && mh[1].Trim() != "")
                            aglam_Sabt_Karkard_Class._Kasr_Kar_Sat_Bedon_Tamas1 = int.Parse(mh[1]);





                        // Baz_Kh_Morkhs_Roz is the strict day count that pairs with the lenient
                        // Sat_Baz_Kh_Morkhs h:m cell below.
                        aglam_Sabt_Karkard_Class._Baz_Kh_Morkhs_Roz = int.Parse(dg["Baz_Kh_Morkhs_Roz", i].Value.ToString());
                        mh = dg["Sat_Baz_Kh_Morkhs", i].Value.ToString().Split(':');
                        if (mh[0].Trim() != "")
                            aglam_Sabt_Karkard_Class._Sat_Baz_Kh_Morkhs = int.Parse(mh[0]);
                        if (mh.Length > 1 && mh[1].Trim() != "")
                            aglam_Sabt_Karkard_Class._Sat_Baz_Kh_Morkhs1 = int.Parse(mh[1]);





                        // Every line of this sheet is tied to the header ID read back after the
                        // header insert, not to any value held in dg.
                        aglam_Sabt_Karkard_Class._ID_tbl_Sabt_Karkard = ID_tbl_Sabt_Karkard1;
                        //=================================================================================================================== aglam_Sabt_Karkard_Class.Insert


                        if (!aglam_Sabt_Karkard_Class.Insert_Taransaction())
                            throw new System.Exception();
                        // Reads back the new line's ID through max() for this sheet and employee.
                        // It is stored in the grid because the leave and shift rows below need it.
                        // It also makes a later save of the same sheet take the update path for
                        // this row.
                        dtSearch = Sabt_Karkard_Class.select_Taransaction(@"select max(ID_tbl_Aglm_Sabt_Karkard) as ID_tbl_Aglm_Sabt_Karkard from tbl_Aglm_Sabt_Karkard 
                                                                    where ID_tbl_Sabt_Karkard=" + ID_tbl_Sabt_Karkard1 + " and ID_tbl_TarafHesab="
                            + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()));
                        // The ID goes into the cell as text and is parsed back with long.Parse for
                        // every Morakhasi and Nobat row, so this write must come before those
                        // loops. Copying it here also frees dtSearch to be reused for the queries
                        // that follow.
                        dg["ID_tbl_Aglm_Sabt_Karkard", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Sabt_Karkard"].ToString();


                        dtSearch = S1_Class.select_Taransaction(@"select Sat_Kar_Yek_Rz_Kaml from tbl_Sdr_Hkm
                                                                    inner join tbl_Hkm on tbl_Sdr_Hkm.ID_tbl_Hkm=tbl_Hkm.ID_tbl_Hkm
                                                                    where ID_tbl_Sdr_Hkm=" + long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString()));
                        // One leave row is written for every leave type in tbl_Morakhasi, not only
                        // for types that have a grid column. Types without a column are saved with
                        // all amounts at zero.
                        dtMorakhasi = S1_Class.select_Taransaction(@"select ID_tbl_Morakhasi,Morkhs_Ba_Hog,Type_Morakhasi from tbl_Morakhasi");
                            // tbl_Morakhasi is queried again for every row of dg, inside the
                            // transaction. Each line therefore gets rows for the types present at
                            // that moment.
                            for (int m = 0; m < dtMorakhasi.Rows.Count; m++)
                        {
                            // The four amounts are reset for each type. Without this, a type with
                            // no column, or a day type, would carry hour values from the previous
                            // type into its insert.
                            Morakhasi_Sabt_Karkard._Rz_Morakhasi = 0;
                            Morakhasi_Sabt_Karkard._Sat_Morakhasi = 0;
                            Morakhasi_Sabt_Karkard._Sat_Morakhasi1 = 0;
                            Morakhasi_Sabt_Karkard._Sat_Morakhasi_Kml = 0;
                            // The leave value is read only when the "ID_tbl_Morakhasi" + id column
                            // exists. It is then taken from the "Morakhasi" + id column, so both
                            // columns must exist together.
                            if (dg.Columns.Contains("ID_tbl_Morakhasi" + dtMorakhasi.Rows[m]["ID_tbl_Morakhasi"].ToString()))
                            {


                                // Type_Morakhasi "0" means the leave is counted in days. Any other
                                // type is counted as "h:m" and needs both parts, otherwise mh[1]
                                // throws.
                                if (dtMorakhasi.Rows[m]["Type_Morakhasi"].ToString() == "0")
                                {
                                    // A day-type value has no blank guard, so an empty cell throws
                                    // and rolls back the whole save.
                                    Morakhasi_Sabt_Karkard._Rz_Morakhasi = int.Parse(dg["Morakhasi" + dtMorakhasi.Rows[m]["ID_tbl_Morakhasi"].ToString(), i].Value.ToString());
                                }
                                else
                                {
                                    mh = dg["Morakhasi" + dtMorakhasi.Rows[m]["ID_tbl_Morakhasi"].ToString(), i].Value.ToString().Split(':');
                                    Morakhasi_Sabt_Karkard._Sat_Morakhasi = int.Parse(mh[0]);
                                    Morakhasi_Sabt_Karkard._Sat_Morakhasi1 = int.Parse(mh[1]);
                                    // The combined value joins hour and minute as text with a dot
                                    // and parses it with the invariant culture, so the dot is the
                                    // decimal separator on any locale. For example, "3:30" becomes
                                    // "3.30", which is 3.3, and "3:5" becomes "3.5", which is 3.5.
                                    Current_Text_Mah = int.Parse(mh[0]).ToString() + "." + int.Parse(mh[1]).ToString();
                                    // Current_Text_Mah is a member used here as scratch text, so
                                    // each hour-type entry replaces its previous value. For
                                    // example "12:45" becomes "12.45", which parses to 12.45.
                                    double anna = double.Parse(Current_Text_Mah, CultureInfo.InvariantCulture);
                                    Morakhasi_Sabt_Karkard._Sat_Morakhasi_Kml = anna;
                                }
                            }
                            // The three keys tie the row to the header, to the line just inserted,
                            // and to the type from dtMorakhasi. The line key is read from the cell
                            // written right after the line insert.
                            Morakhasi_Sabt_Karkard._ID_tbl_Sabt_Karkard = ID_tbl_Sabt_Karkard1;
                            Morakhasi_Sabt_Karkard._ID_tbl_Aglm_Sabt_Karkard = long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString());
                            Morakhasi_Sabt_Karkard._ID_tbl_Morakhasi = int.Parse(dtMorakhasi.Rows[m]["ID_tbl_Morakhasi"].ToString());
                            // An insert runs for every type, so each new line ends up with exactly
                            // as many Morakhasi rows as tbl_Morakhasi had at save time.
                            if (!Morakhasi_Sabt_Karkard.Insert_Taransaction())
                                throw new System.Exception();
                        }
                        // One shift row is written for every shift in tbl_Nbt. The amount comes
                        // from the "Nobat" + id column when the "ID_tbl_Nbt" + id column exists,
                        // and is 0 otherwise.
                        dtSearch = S1_Class.select_Taransaction(@"select ID_tbl_Nbt from tbl_Nbt");
                        // dtSearch is reused for the tbl_Nbt list. The line ID it held earlier was
                        // already copied into dg, so nothing is lost.
                        for (int m = 0; m < dtSearch.Rows.Count; m++)
                        {
                            // The Nobat cell is a double parsed with the current culture and has
                            // no blank guard, so an empty cell throws.
                            if (dg.Columns.Contains("ID_tbl_Nbt" + dtSearch.Rows[m]["ID_tbl_Nbt"].ToString()))
                                NobatKar_Sabt_Karkard_Class._Mbg = double.Parse(dg["Nobat" + dtSearch.Rows[m]["ID_tbl_Nbt"].ToString(), i].Value.ToString());
                            else
                                NobatKar_Sabt_Karkard_Class._Mbg = 0;
                            // The second amount is always stored as 0 on this path.
                            NobatKar_Sabt_Karkard_Class._Mbg1 = 0;
                            NobatKar_Sabt_Karkard_Class._ID_tbl_Sabt_Karkard = ID_tbl_Sabt_Karkard1;
                            NobatKar_Sabt_Karkard_Class._ID_tbl_Aglm_Sabt_Karkard = long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString());
                            NobatKar_Sabt_Karkard_Class._ID_tbl_Nbt = int.Parse(dtSearch.Rows[m]["ID_tbl_Nbt"].ToString());
                            // One insert runs per tbl_Nbt entry, so each new line gets the full
                            // set of Nobat rows, whether the amounts are zero or not.
                            if (!NobatKar_Sabt_Karkard_Class.Insert_Taransaction())
                                throw new System.Exception();
                        }
                    }
                    // Commits all rows written since the header insert. The transaction is then
                    // disposed and nulled, so the catch block will not try to roll back a
                    // transaction that is already finished.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                        
                    // Shown after the commit and before Load_Dt, so while the box is open dg still
                    // holds the values that were just written.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کارکرد پرسنل با موفقیت ثبت شد", "ثبت کارکرد", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Reloads the form data after the commit so the grid shows the saved state.
                    Load_Dt();
                    // These buttons are enabled only after an add commits. The catch block
                    // disables them on any failure, and the update path leaves them as they were.
                    btnDel.Enabled = true;
                    btnExport_Excel.Enabled = true;
                    btnPrint_List.Enabled = true;
                    // Only reached after a successful commit.
                    is_Save_Final = true;
                }
                else if (ID_tbl_Sabt_Karkard1 != 0)
                {
                    // Update path: the header keeps its number. Only the date and month are
                    // rewritten.
                    Sabt_Karkard_Class._Dt = txtDt.Text;
                    // Current_Index_Mah is read at save time, so its present value replaces the
                    // stored _Mh.
                    Sabt_Karkard_Class._Mh = Current_Index_Mah;
                    // The header ID passed to Update_Taransaction is the non-zero
                    // ID_tbl_Sabt_Karkard1 that sent control down this path.
                    Sabt_Karkard_Class._ID_tbl_Sabt_Karkard = ID_tbl_Sabt_Karkard1;
                    if (!Sabt_Karkard_Class.Update_Taransaction())
                        throw new System.Exception();

                    // The last-update date and time are written separately from the header fields
                    // above. A failure in either write rolls back both.
                    Sabt_Karkard_Class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    Sabt_Karkard_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    if (!Sabt_Karkard_Class.Update_LastUp_Taransaction())
                        throw new System.Exception();

                    // Each row takes one of two branches, chosen by its ID_tbl_Aglm_Sabt_Karkard
                    // cell: a new line is inserted, and an existing line is updated.
                    for (i = 0; i < dg.Rows.Count; i++)
                    {

                        // Same reset of every h:m pair as on the add path. Both branches below
                        // depend on it because they assign a pair only when its part is non-blank.
                        aglam_Sabt_Karkard_Class._Karkard_Sat = 0;
                        aglam_Sabt_Karkard_Class._Karkard_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._EzefKar_Sat_Sat = 0;
                        aglam_Sabt_Karkard_Class._EzefKar_Sat_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._EzefKar_Tatil_Sat = 0;
                        aglam_Sabt_Karkard_Class._EzefKar_Tatil_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._Kar_Tatil_Sat = 0;
                        aglam_Sabt_Karkard_Class._Kar_Tatil_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._Ezef_Tld_Sat = 0;
                        aglam_Sabt_Karkard_Class._Ezef_Tld_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._Mamor_Sat = 0;
                        aglam_Sabt_Karkard_Class._Mamor_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._Morkhs_Sat = 0;
                        aglam_Sabt_Karkard_Class._Morkhs_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._Takhir_Sat = 0;
                        aglam_Sabt_Karkard_Class._Takhir_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._Kasr_Kar_Sat = 0;
                        aglam_Sabt_Karkard_Class._Kasr_Kar_Sat1 = 0;
                        aglam_Sabt_Karkard_Class._Kasr_Kar_Sat_Bedon_Tamas = 0;
                        aglam_Sabt_Karkard_Class._Kasr_Kar_Sat_Bedon_Tamas1 = 0;
                        aglam_Sabt_Karkard_Class._Sat_Baz_Kh_Morkhs = 0;
                        aglam_Sabt_Karkard_Class._Sat_Baz_Kh_Morkhs1 = 0;
                        // A line ID that is not above zero means this employee was added to the
                        // grid after the sheet was saved. The line is inserted exactly as on the
                        // add path, including all its leave and shift rows.
                        if (!(long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString()) > 0))
                        {
                            // From here to the line insert the code matches the add path field for
                            // field. A change to how a cell is read must be made in all three
                            // copies.
                            aglam_Sabt_Karkard_Class._ID_tbl_TarafHesab = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                            aglam_Sabt_Karkard_Class._ID_tbl_Sdr_Hkm = long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString());
                        if (dg["ID_tbl_VSzman", i].Value.ToString() == "")
                            dg["ID_tbl_VSzman", i].Value = "0";
                        aglam_Sabt_Karkard_Class._ID_tbl_VSzman = int.Parse(dg["ID_tbl_VSzman", i].Value.ToString());
                            aglam_Sabt_Karkard_Class._Karkard_Roz = int.Parse(dg["Karkard_Roz", i].Value.ToString());
                            aglam_Sabt_Karkard_Class._Karkard = double.Parse(dg["Karkard", i].Value.ToString());
                            aglam_Sabt_Karkard_Class._Karkard_K_Rz = double.Parse(dg["Karkard_K_Rz", i].Value.ToString());
                            // mh is declared again in each branch because each branch is its own
                            // scope, and the add path's mh is not visible here.
                            string[] mh = dg["Karkard_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Karkard_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Karkard_Sat1 = int.Parse(mh[1]);


                            aglam_Sabt_Karkard_Class._Karkard_Roz_Bim = int.Parse(dg["Karkard_Roz_Bim", i].Value.ToString());


                            mh = dg["EzefKar_Sat_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._EzefKar_Sat_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._EzefKar_Sat_Sat1 = int.Parse(mh[1]);

                            mh = dg["EzefKar_Tatil_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._EzefKar_Tatil_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._EzefKar_Tatil_Sat1 = int.Parse(mh[1]);

                            mh = dg["Kar_Tatil_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Kar_Tatil_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Kar_Tatil_Sat1 = int.Parse(mh[1]);

                            mh = dg["Ezef_Tld_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Ezef_Tld_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Ezef_Tld_Sat1 = int.Parse(mh[1]);

                            aglam_Sabt_Karkard_Class._Mamor_Roz = int.Parse(dg["Mamor_Roz", i].Value.ToString());
                            mh = dg["Mamor_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Mamor_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Mamor_Sat1 = int.Parse(mh[1]);

                            aglam_Sabt_Karkard_Class._Morkhs_Roz = int.Parse(dg["Morkhs_Roz", i].Value.ToString());
                            mh = dg["Morkhs_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Morkhs_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Morkhs_Sat1 = int.Parse(mh[1]);


                            aglam_Sabt_Karkard_Class._M_R_S = 0;
                            aglam_Sabt_Karkard_Class._M_R_S1 = 0;
                            aglam_Sabt_Karkard_Class._M_R_S = double.Parse(dg["M_R_S", i].Value.ToString());
                            aglam_Sabt_Karkard_Class._M_R_S1 = double.Parse(dg["M_R_S1", i].Value.ToString());
                            aglam_Sabt_Karkard_Class._Zkh_Morkhs = double.Parse(dg["Zkh_Morkhs", i].Value.ToString());

                            aglam_Sabt_Karkard_Class._Ghibt_Roz = int.Parse(dg["Ghibt_Roz", i].Value.ToString());
                            aglam_Sabt_Karkard_Class._Bimary_Roz = int.Parse(dg["Bimary_Roz", i].Value.ToString());


                            mh = dg["Takhir_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Takhir_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Takhir_Sat1 = int.Parse(mh[1]);

                            mh = dg["Kasr_Kar_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Kasr_Kar_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Kasr_Kar_Sat1 = int.Parse(mh[1]);


                            mh = dg["Kasr_Kar_Sat_Bedon_Tamas", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Kasr_Kar_Sat_Bedon_Tamas = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Kasr_Kar_Sat_Bedon_Tamas1 = int.Parse(mh[1]);





                            aglam_Sabt_Karkard_Class._Baz_Kh_Morkhs_Roz = int.Parse(dg["Baz_Kh_Morkhs_Roz", i].Value.ToString());
                            mh = dg["Sat_Baz_Kh_Morkhs", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Sat_Baz_Kh_Morkhs = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Sat_Baz_Kh_Morkhs1 = int.Parse(mh[1]);



                            // The line is tied to the existing header, since no new header is
                            // written on this path.
                            aglam_Sabt_Karkard_Class._ID_tbl_Sabt_Karkard = ID_tbl_Sabt_Karkard1;
                            // A false return throws, so the catch block rolls back the header
                            // update together with every row written so far in this click.
                            if (!aglam_Sabt_Karkard_Class.Insert_Taransaction())
                            throw new System.Exception();
                            // As on the add path, the new line ID is written into the grid so the
                            // leave and shift rows, and any later save, use it.
                            dtSearch = Sabt_Karkard_Class.select_Taransaction(@"select max(ID_tbl_Aglm_Sabt_Karkard) as ID_tbl_Aglm_Sabt_Karkard from tbl_Aglm_Sabt_Karkard 
                                                                    where ID_tbl_Sabt_Karkard=" + ID_tbl_Sabt_Karkard1 + " and ID_tbl_TarafHesab="
                                + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()));
                            dg["ID_tbl_Aglm_Sabt_Karkard", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Sabt_Karkard"].ToString();


                            dtSearch = S1_Class.select_Taransaction(@"select Sat_Kar_Yek_Rz_Kaml from tbl_Sdr_Hkm
                                                                    inner join tbl_Hkm on tbl_Sdr_Hkm.ID_tbl_Hkm=tbl_Hkm.ID_tbl_Hkm
                                                                    where ID_tbl_Sdr_Hkm=" + long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString()));
                            
                            // The full tbl_Morakhasi list is read for each new line, as on the add
                            // path, so the line gets one row per type.
                            dtMorakhasi = S1_Class.select_Taransaction(@"select ID_tbl_Morakhasi,Morkhs_Ba_Hog,Type_Morakhasi from tbl_Morakhasi");
                            for (int m = 0; m < dtMorakhasi.Rows.Count; m++)
                            {
                                Morakhasi_Sabt_Karkard._Rz_Morakhasi = 0;
                                Morakhasi_Sabt_Karkard._Sat_Morakhasi = 0;
                                Morakhasi_Sabt_Karkard._Sat_Morakhasi1 = 0;
                                Morakhasi_Sabt_Karkard._Sat_Morakhasi_Kml = 0;
                                if (dg.Columns.Contains("ID_tbl_Morakhasi" + dtMorakhasi.Rows[m]["ID_tbl_Morakhasi"].ToString()))
                                {


                                    // Type_Morakhasi is compared as text with "0", so only that
                                    // exact text selects the day branch.
                                    if (dtMorakhasi.Rows[m]["Type_Morakhasi"].ToString() == "0")
                                    {
                                        Morakhasi_Sabt_Karkard._Rz_Morakhasi = int.Parse(dg["Morakhasi" + dtMorakhasi.Rows[m]["ID_tbl_Morakhasi"].ToString(), i].Value.ToString());
                                    }
                                    else
                                    {
                                        mh = dg["Morakhasi" + dtMorakhasi.Rows[m]["ID_tbl_Morakhasi"].ToString(), i].Value.ToString().Split(':');
                                        Morakhasi_Sabt_Karkard._Sat_Morakhasi = int.Parse(mh[0]);
                                        Morakhasi_Sabt_Karkard._Sat_Morakhasi1 = int.Parse(mh[1]);
                                        Current_Text_Mah = int.Parse(mh[0]).ToString() + "." + int.Parse(mh[1]).ToString();
                                        // Same dot-joined invariant parse as on the add path:
                                        // "1:15" gives "1.15", which is 1.15.
                                        double atn = double.Parse(Current_Text_Mah, CultureInfo.InvariantCulture);
                                        Morakhasi_Sabt_Karkard._Sat_Morakhasi_Kml = atn;
                                    }
                                }
                                Morakhasi_Sabt_Karkard._ID_tbl_Sabt_Karkard = ID_tbl_Sabt_Karkard1;
                                Morakhasi_Sabt_Karkard._ID_tbl_Aglm_Sabt_Karkard = long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString());
                                Morakhasi_Sabt_Karkard._ID_tbl_Morakhasi = int.Parse(dtMorakhasi.Rows[m]["ID_tbl_Morakhasi"].ToString());
                                // One row is inserted per type for the new line. No delete is
                                // needed first because the line was only just created.
                                if (!Morakhasi_Sabt_Karkard.Insert_Taransaction())
                                    throw new System.Exception();
                            }
                            // Nobat rows for the new line are always inserted, never updated,
                            // because the line has none yet.
                            dtSearch = S1_Class.select_Taransaction(@"select ID_tbl_Nbt from tbl_Nbt");
                            for (int m = 0; m < dtSearch.Rows.Count; m++)
                            {
                                if (dg.Columns.Contains("ID_tbl_Nbt" + dtSearch.Rows[m]["ID_tbl_Nbt"].ToString()))
                                    NobatKar_Sabt_Karkard_Class._Mbg = double.Parse(dg["Nobat" + dtSearch.Rows[m]["ID_tbl_Nbt"].ToString(), i].Value.ToString());
                                else
                                    NobatKar_Sabt_Karkard_Class._Mbg = 0;
                                NobatKar_Sabt_Karkard_Class._ID_tbl_Aglm_Sabt_Karkard = long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString());
                                NobatKar_Sabt_Karkard_Class._ID_tbl_Sabt_Karkard = ID_tbl_Sabt_Karkard1;
                                NobatKar_Sabt_Karkard_Class._ID_tbl_Nbt = int.Parse(dtSearch.Rows[m]["ID_tbl_Nbt"].ToString());
                                if (!NobatKar_Sabt_Karkard_Class.Insert_Taransaction())
                                    throw new System.Exception();
                        }
                        }
                        else if (long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString()) > 0)
                        {
                            // These reads repeat the insert branch exactly. The difference is that
                            // the filled fields end in Update_Taransaction, with the line ID set.
                            aglam_Sabt_Karkard_Class._ID_tbl_TarafHesab = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                            aglam_Sabt_Karkard_Class._ID_tbl_Sdr_Hkm = long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString());
                        if (dg["ID_tbl_VSzman", i].Value.ToString() == "")
                            dg["ID_tbl_VSzman", i].Value = "0";
                        aglam_Sabt_Karkard_Class._ID_tbl_VSzman = int.Parse(dg["ID_tbl_VSzman", i].Value.ToString());
                            aglam_Sabt_Karkard_Class._Karkard_Roz = int.Parse(dg["Karkard_Roz", i].Value.ToString());
                            aglam_Sabt_Karkard_Class._Karkard = double.Parse(dg["Karkard", i].Value.ToString());
                            aglam_Sabt_Karkard_Class._Karkard_K_Rz = double.Parse(dg["Karkard_K_Rz", i].Value.ToString());
                            string[] mh = dg["Karkard_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Karkard_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Karkard_Sat1 = int.Parse(mh[1]);


                            aglam_Sabt_Karkard_Class._Karkard_Roz_Bim = int.Parse(dg["Karkard_Roz_Bim", i].Value.ToString());


                            mh = dg["EzefKar_Sat_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._EzefKar_Sat_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._EzefKar_Sat_Sat1 = int.Parse(mh[1]);

                            mh = dg["EzefKar_Tatil_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._EzefKar_Tatil_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._EzefKar_Tatil_Sat1 = int.Parse(mh[1]);

                            mh = dg["Kar_Tatil_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Kar_Tatil_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Kar_Tatil_Sat1 = int.Parse(mh[1]);

                            mh = dg["Ezef_Tld_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Ezef_Tld_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Ezef_Tld_Sat1 = int.Parse(mh[1]);

                            aglam_Sabt_Karkard_Class._Mamor_Roz = int.Parse(dg["Mamor_Roz", i].Value.ToString());
                            mh = dg["Mamor_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Mamor_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Mamor_Sat1 = int.Parse(mh[1]);

                            aglam_Sabt_Karkard_Class._Morkhs_Roz = int.Parse(dg["Morkhs_Roz", i].Value.ToString());
                            mh = dg["Morkhs_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Morkhs_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Morkhs_Sat1 = int.Parse(mh[1]);


                            aglam_Sabt_Karkard_Class._M_R_S = 0;
                            aglam_Sabt_Karkard_Class._M_R_S1 = 0;
                            aglam_Sabt_Karkard_Class._M_R_S = double.Parse(dg["M_R_S", i].Value.ToString());
                            aglam_Sabt_Karkard_Class._M_R_S1 = double.Parse(dg["M_R_S1", i].Value.ToString());
                            aglam_Sabt_Karkard_Class._Zkh_Morkhs = double.Parse(dg["Zkh_Morkhs", i].Value.ToString());

                            aglam_Sabt_Karkard_Class._Ghibt_Roz = int.Parse(dg["Ghibt_Roz", i].Value.ToString());
                            aglam_Sabt_Karkard_Class._Bimary_Roz = int.Parse(dg["Bimary_Roz", i].Value.ToString());


                            mh = dg["Takhir_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Takhir_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Takhir_Sat1 = int.Parse(mh[1]);

                            mh = dg["Kasr_Kar_Sat", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Kasr_Kar_Sat = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Kasr_Kar_Sat1 = int.Parse(mh[1]);


                            mh = dg["Kasr_Kar_Sat_Bedon_Tamas", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Kasr_Kar_Sat_Bedon_Tamas = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Kasr_Kar_Sat_Bedon_Tamas1 = int.Parse(mh[1]);



                            aglam_Sabt_Karkard_Class._Baz_Kh_Morkhs_Roz = int.Parse(dg["Baz_Kh_Morkhs_Roz", i].Value.ToString());
                            mh = dg["Sat_Baz_Kh_Morkhs", i].Value.ToString().Split(':');
                            if (mh[0].Trim() != "")
                                aglam_Sabt_Karkard_Class._Sat_Baz_Kh_Morkhs = int.Parse(mh[0]);
                            if (mh.Length > 1 && mh[1].Trim() != "")
                                aglam_Sabt_Karkard_Class._Sat_Baz_Kh_Morkhs1 = int.Parse(mh[1]);

                            aglam_Sabt_Karkard_Class._ID_tbl_Sabt_Karkard = ID_tbl_Sabt_Karkard1;
                        // The line ID must be set before Update_Taransaction, because the class
                        // fields still hold values from the previous grid row.
                        aglam_Sabt_Karkard_Class._ID_tbl_Aglm_Sabt_Karkard = long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString());
                        if (!aglam_Sabt_Karkard_Class.Update_Taransaction())
                            throw new System.Exception();

                            // All leave rows of this line are deleted and then inserted again for
                            // every leave type below. This keeps one row per type, including types
                            // added since the last save.
                            Morakhasi_Sabt_Karkard._ID_tbl_Aglm_Sabt_Karkard = long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString());
                        // The delete runs inside the transaction. If any insert below fails, the
                        // rollback restores the deleted rows.
                        if (!Morakhasi_Sabt_Karkard.Delete_BY_ID_tbl_Aglm_Sabt_Karkard_Taransaction())
                            throw new System.Exception();

                        dtSearch = S1_Class.select_Taransaction(@"select Sat_Kar_Yek_Rz_Kaml from tbl_Sdr_Hkm
                                                                    inner join tbl_Hkm on tbl_Sdr_Hkm.ID_tbl_Hkm=tbl_Hkm.ID_tbl_Hkm
                                                                    where ID_tbl_Sdr_Hkm=" + long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString()));
                        dtMorakhasi = S1_Class.select_Taransaction(@"select ID_tbl_Morakhasi,Morkhs_Ba_Hog,Type_Morakhasi from tbl_Morakhasi");
                            for (int m = 0; m < dtMorakhasi.Rows.Count; m++)
                            {
                                // Reset for each type for the same reason as on the add path:
                                // otherwise a type without a column would take amounts from the
                                // previous type.
                                Morakhasi_Sabt_Karkard._Rz_Morakhasi = 0;
                                Morakhasi_Sabt_Karkard._Sat_Morakhasi = 0;
                                Morakhasi_Sabt_Karkard._Sat_Morakhasi1 = 0;
                                Morakhasi_Sabt_Karkard._Sat_Morakhasi_Kml = 0;
                                if (dg.Columns.Contains("ID_tbl_Morakhasi" + dtMorakhasi.Rows[m]["ID_tbl_Morakhasi"].ToString()))
                                {


                                    if (dtMorakhasi.Rows[m]["Type_Morakhasi"].ToString() == "0")
                                    {
                                        // Day-type values are strict integers here too. An empty
                                        // cell throws, and the rollback undoes the earlier delete
                                        // along with the rest of the save.
                                        Morakhasi_Sabt_Karkard._Rz_Morakhasi = int.Parse(dg["Morakhasi" + dtMorakhasi.Rows[m]["ID_tbl_Morakhasi"].ToString(), i].Value.ToString());
                                    }
                                    else
                                    {
                                        mh = dg["Morakhasi" + dtMorakhasi.Rows[m]["ID_tbl_Morakhasi"].ToString(), i].Value.ToString().Split(':');
                                        Morakhasi_Sabt_Karkard._Sat_Morakhasi = int.Parse(mh[0]);
                                        Morakhasi_Sabt_Karkard._Sat_Morakhasi1 = int.Parse(mh[1]);
                                        Current_Text_Mah = int.Parse(mh[0]).ToString() + "." + int.Parse(mh[1]).ToString();
                                        // Example: "0:45" becomes "0.45", which is 0.45.
                                        double avn = double.Parse(Current_Text_Mah, CultureInfo.InvariantCulture);
                                        Morakhasi_Sabt_Karkard._Sat_Morakhasi_Kml = avn;
                                    }
                                }
                                Morakhasi_Sabt_Karkard._ID_tbl_Sabt_Karkard = ID_tbl_Sabt_Karkard1;
                                Morakhasi_Sabt_Karkard._ID_tbl_Aglm_Sabt_Karkard = long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString());
                                Morakhasi_Sabt_Karkard._ID_tbl_Morakhasi = int.Parse(dtMorakhasi.Rows[m]["ID_tbl_Morakhasi"].ToString());
                                if (!Morakhasi_Sabt_Karkard.Insert_Taransaction())
                                    throw new System.Exception();
                            }
                            // Unlike the Morakhasi rows, Nobat rows are not deleted first. Each
                            // shift is handled on its own below.
                            dtSearch = S1_Class.select_Taransaction(@"select ID_tbl_Nbt from tbl_Nbt");
                            for (int m = 0; m < dtSearch.Rows.Count; m++)
                            {
                                // A shift with a grid column updates its existing row through
                                // Update1_Taransaction. A shift without a column gets a new zero
                                // row inserted.
                                if (dg.Columns.Contains("ID_tbl_Nbt" + dtSearch.Rows[m]["ID_tbl_Nbt"].ToString()))
                                {
                                    // Only _Mbg, the line ID and the shift ID are assigned before
                                    // Update1_Taransaction.
                                    NobatKar_Sabt_Karkard_Class._Mbg = double.Parse(dg["Nobat" + dtSearch.Rows[m]["ID_tbl_Nbt"].ToString(), i].Value.ToString());
                                    NobatKar_Sabt_Karkard_Class._ID_tbl_Aglm_Sabt_Karkard = long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString());
                                    NobatKar_Sabt_Karkard_Class._ID_tbl_Nbt = int.Parse(dtSearch.Rows[m]["ID_tbl_Nbt"].ToString());
                                    if (!NobatKar_Sabt_Karkard_Class.Update1_Taransaction())
                                        throw new System.Exception();
                                }
                                else
                                {
                                    // A shift with no column gets a zero amount and an insert that
                                    // sets all three keys, including the header ID.
                                    NobatKar_Sabt_Karkard_Class._Mbg = 0;
                                    NobatKar_Sabt_Karkard_Class._ID_tbl_Sabt_Karkard = ID_tbl_Sabt_Karkard1;
                                    NobatKar_Sabt_Karkard_Class._ID_tbl_Aglm_Sabt_Karkard = long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString());
                                    NobatKar_Sabt_Karkard_Class._ID_tbl_Nbt = int.Parse(dtSearch.Rows[m]["ID_tbl_Nbt"].ToString());
                                    if (!NobatKar_Sabt_Karkard_Class.Insert_Taransaction())
                                        throw new System.Exception();
                                }
                            }
                        }
                    }
                    // Same commit, dispose and null sequence as the add path, so the catch block
                    // sees no open transaction.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                // Unlike the add path, no buttons are enabled here, so they keep the state they
                // had before the click.
                FarsiMessageBox.MsgBox.ShowMessage(0, ".کارکرد پرسنل با موفقیت ویرایش شد", "ثبت کارکرد", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // As on the add path, the reload follows the commit and the message.
                    Load_Dt();
                    // Only reached after a successful commit.
                    is_Save_Final = true;
                }
                #endregion
                // Reached only when nothing threw. On failure control jumps to the catch block,
                // which resets the cursor itself.
                this.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                // On failure the delete, export and print buttons are disabled, because the sheet
                // may not match what is stored.
                this.Cursor = Cursors.Default;
                btnDel.Enabled = false;
                btnExport_Excel.Enabled = false;
                btnPrint_List.Enabled = false;
                // The error text is shown before the rollback, so the transaction is still pending
                // while the box is open.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // objTrans is non-null only if the failure happened before a commit. Rolling back
                // then removes every header, line, leave and shift row written in this save.
                if (DataAccessLayer.objTrans != null)
                {
                    // Rollback comes before Dispose, and the field is then nulled so no later code
                    // sees a finished transaction.
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                    // Only an add is undone in the form. On the update path the header ID existed
                    // before the click, so it stays.
                    if (is_Add)
                    {
                        // Zero sends the next click back down the add branch, which writes a new
                        // header instead of updating one that the rollback removed.
                        ID_tbl_Sabt_Karkard1 = 0;
                        // Every ID_tbl_Aglm_Sabt_Karkard cell is set back to "0" so that no cell
                        // keeps the ID of a line that was rolled back.
                        for (int r = 0; r < dg.Rows.Count; r++)
                            dg["ID_tbl_Aglm_Sabt_Karkard", r].Value = "0";
                    }
                }

            }
            finally
            {
                // Runs for every outcome, including the early returns after validation, so con1 is
                // always closed when the handler ends.
                DataAccessLayer.con1.Close();
            }
        }
        #endregion

    }
}
