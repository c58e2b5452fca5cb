/*
 * Writes the ticked rows of the purchase, import and sales grids as records into an Access file
 * chosen on the form, for the season and year also taken from the form. Each grid row gives an
 * invoice type and id. A query through Factor_class.select fetches that invoice's goods, service
 * or cost lines for the open fiscal year, and each line is copied field by field into the
 * send_Info_To_Darayi_Class holder before an insert routine takes it. The form field i, the
 * dtSearch table and that holder are shared by all three sections, so their state carries from one
 * record to the next. The dgVForosh grid is not read here.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
 
using System.Data.OleDb;
namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmReport_Fasl : Form
    {
        /// <summary>
        /// Send button handler. It runs three sections in a fixed order: domestic purchases,
        /// imports, then sales. Each section writes one header and then one detail record per line
        /// of every ticked invoice into the chosen Access file, and the run is logged at the end.
        /// Every record is built by setting fields on the shared send_Info_To_Darayi_Class holder
        /// and then calling an insert, so a field not set for a record keeps whatever the last
        /// record put there.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Everything from the first check to the success message sits in this one try. Any
            // exception, whether from parsing a grid cell, a query or an insert, skips every
            // remaining row and section and goes to the catch at the end. There is no recovery per
            // row or per section. A bad cell on the third sales invoice therefore means the
            // purchase and import output is already written, while the rest of the sales output
            // never is.
            try
            {
                // The wait cursor is set first. Each exit path below (the three early returns, the
                // catch and the normal end) sets it back to Default.
                Cursor = Cursors.WaitCursor;
 

                // Check_Information and Check_Factors both run before anything is written. Any
                // result other than true stops the run with nothing inserted and the cursor
                // restored.
                if (Check_Information() != true)
                {
                    // The cursor is reset before returning because this path skips both the catch
                    // and the normal end, the only other places that put it back. Without this
                    // line the wait cursor would stay on after a failed check.
                    Cursor = Cursors.Default;
                    return;
                }
                // Check_Factors is reached only when Check_Information returned true, and it too
                // must return exactly true. A false from either one stops the run before any
                // header or detail is inserted, so the Access file is left untouched.
                if (Check_Factors() != true)
                {
                    Cursor = Cursors.Default;
                    return;
                }

                // Trim makes a blank or whitespace-only label count as no file chosen. The same
                // trimmed text is the path passed to every insert below.
                if (lblAccess_File.Text.Trim() == "")
                {
                    // This is the only validation message this method shows itself. It uses an OK
                    // button and the exclamation icon, aligned right, and the run ends with
                    // nothing written. A label holding only spaces takes the same path, because
                    // the test above trims first.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فایل اکسس دارایی جهت انتقال اطلاعات انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Cursor = Cursors.Default;
                    return;
                }

                #region تهیه خروجی خرید ها
                // When the grid has no rows, the whole purchase section is skipped and no header
                // is written for it.
                if (this.dgDKharid.Rows.Count > 0)
                {
                    // Each of the three section headers sets _Code to 1 before its insert, and no
                    // other value is assigned to it anywhere in this method. The holder is shared,
                    // so setting it again for the import and sales headers keeps each header
                    // independent of what the previous section's records left behind.
                    send_Info_To_Darayi_Class._Code = 1;
                    // SelectedIndex is zero-based, so the first season is sent as 1 and the fourth
                    // as 4. With nothing selected the index is -1, and 0 is sent.
                    send_Info_To_Darayi_Class._HCFaslTypeCode = cmbFasl.SelectedIndex + 1;
                    // int.Parse throws on blank or non-numeric year text, which ends the run
                    // before the purchase header is written.
                    send_Info_To_Darayi_Class._HCYearCode = int.Parse(txtYear.Text.Trim());
                    // The header's _IsSent is cleared just before Insert_Kharid, so a true left in
                    // the holder by an earlier run or record cannot reach the purchase header.
                    // Every detail record below clears it again just before its own insert.
                    send_Info_To_Darayi_Class._IsSent = false;
                    // The header is written once per section, before any detail, whenever the grid
                    // has rows, even if none of them is ticked. Every insert in this method uses
                    // the same trimmed path that was checked above.
                    send_Info_To_Darayi_Class.Insert_Kharid(lblAccess_File.Text.Trim());

                    // i is a form-level field, not a local. Each of the three grid loops starts it
                    // again at 0, and it is left at the row count when a loop ends.
                    for (i = 0; i < dgDKharid.Rows.Count; i++)
                    {
                        // A row counts as ticked only when its cell holds text that
                        // Convert.ToBoolean reads as true. Null and blank cells are skipped. Any
                        // other text throws FormatException and ends the run.
                        if (dgDKharid["Select_dgDKharid", i].Value != null && dgDKharid["Select_dgDKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDKharid["Select_dgDKharid", i].Value.ToString()) == true)
                        {
                            #region قبض خرید داخلی
                            // Each grid row carries a type string that picks one branch below, and
                            // a row matching none is skipped. Calling .ToString() on a null type
                            // cell throws.
                            if (dgDKharid["Type_Kharid_dgDKharid", i].Value.ToString() == "Kharid_Dakheli")
                            {
                                // This reads the goods lines of one purchase invoice. The
                                // Global_ID_tbl_SalMaly filter limits it to the open fiscal year,
                                // so a ticked invoice from another year returns no rows and writes
                                // nothing. The inner joins drop any line whose party or goods
                                // record is missing. Convert.ToInt64 turns a null cell into 0,
                                // which matches no invoice, and a DBNull cell throws.
                                dtSearch = Factor_class.select(@"select Date_F_Kh,N_F_Kh,
	                                                        Fi_Bed_Haz,Tedad,M_T_Radf_K,MA_Radf_K,AV_Radf_K,M_AV_Radf_K,M_KHLS,
	                                                        tbl_Kala.Darayi_Kala,Name_Kala,Code_Kala,
							                                tbl_TarafHesab.Darayi_TaminKonande,tbl_TarafHesab.ChelPhone_TarafHesab
                                                    from tbl_F_Kh
                                                    inner join tbl_TarafHesab on tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    inner join tbl_F_Aglm on tbl_F_Kh.ID_tbl_F_Kh=tbl_F_Aglm.ID_tbl_F
                                                    inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                    where tbl_F_Aglm.Type_tbl_F=N'tbl_F_Kh' and ID_tbl_F=" + Convert.ToInt64(dgDKharid["ID_tbl_F_Kh_dgDKharid", i].Value).ToString() + " and tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One detail record is written per goods line, not per invoice. An
                                // invoice with three lines writes three records with the same
                                // number and date. An empty result writes nothing, and no error is
                                // raised.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {
                                    // One send_Info_To_Darayi_Class holder carries every line of
                                    // every invoice. Each flag is reset here before the PanjDarsad
                                    // tick can set it. Without the reset, a ticked invoice would
                                    // leave _Sarjam true for the next unticked one.
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    // The PanjDarsad tick is read from the invoice's grid row, not
                                    // from the line. Every line of one invoice therefore gets the
                                    // same _Sarjam value.
                                    if (dgDKharid["PanjDarsad_dgDKharid", i].Value != null && dgDKharid["PanjDarsad_dgDKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDKharid["PanjDarsad_dgDKharid", i].Value.ToString()) == true)
                                    {
                                        // _Sarjam becomes true only through this branch. For an
                                        // invoice whose PanjDarsad cell reads True and whose query
                                        // returns four goods lines, the tick is read again four
                                        // times and all four records go out with _Sarjam true. A
                                        // PanjDarsad cell holding text such as "1" or "yes" is not
                                        // blank, so Convert.ToBoolean throws FormatException and
                                        // the run ends.
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    // _IsHagholAmalKari is set to false for every detail record in
                                    // every branch of this method, so its value never varies in
                                    // the output. Setting it on each line keeps it independent of
                                    // anything else that writes to the holder.
                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Darayi_Kala is shifted up by one, so a stored 0 is sent as 1
                                    // and a stored 4 as 5. int.Parse throws on a blank or
                                    // non-numeric value.
                                    send_Info_To_Darayi_Class._KalaType = int.Parse(dtSearch.Rows[k]["Darayi_Kala"].ToString())+1;
                                    // Name_Kala goes out exactly as stored in tbl_Kala. ToString
                                    // on a DBNull column gives an empty string, so a missing name
                                    // produces a record with a blank name instead of an exception,
                                    // unlike the numeric columns read next.
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["Name_Kala"].ToString();
                                    // Code_Kala must parse as an int. "1045" gives 1045, and so
                                    // does " 1045 ", because int.Parse accepts surrounding spaces.
                                    // A blank code, letters, or a value above 2147483647 throws,
                                    // and the catch then ends the run with this invoice's earlier
                                    // lines already inserted.
                                    send_Info_To_Darayi_Class._KalaCode = int.Parse(dtSearch.Rows[k]["Code_Kala"].ToString());
                                    // Domestic purchase lines are not returns, so _BargashtType is
                                    // false here. Setting it on every line matters because the
                                    // return branches set it to true on the same shared holder.
                                    // Without this line, a purchase handled after a return would
                                    // also be marked as a return.
                                    send_Info_To_Darayi_Class._BargashtType = false;
                                    // Price is unit price times quantity, with the discount sent
                                    // in its own field. For example, Fi_Bed_Haz 250000 and Tedad 3
                                    // give "750000". The product goes through double, so a
                                    // fractional quantity is kept, and the result is sent as text.
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["Fi_Bed_Haz"].ToString()) * double.Parse(dtSearch.Rows[k]["Tedad"].ToString())).ToString();
                                    // Parsing and reprinting normalizes the stored number:
                                    // "1500.0000" is sent as "1500". A null column reads as "",
                                    // and double.Parse then throws and ends the run.
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = double.Parse(dtSearch.Rows[k]["M_AV_Radf_K"].ToString()).ToString();
                                    // The three levy fields are cleared in two ways:
                                    // _AvarezArzeshAfzoodeh gets an empty string, while
                                    // _SayerAvarez and _MaliatMaksoore get the text "0". Every
                                    // branch in this method keeps that same split, so the insert
                                    // routines always receive exactly these values for them.
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    // The discount comes from M_T_Radf_K and goes through the same
                                    // parse and print as the tax above. With a point as the
                                    // decimal separator, a stored "12000.50" is sent as "12000.5"
                                    // and "12000.00" as "12000". A discount of 1E+15 or more would
                                    // be printed in exponent form, because double.ToString
                                    // switches to it at that size.
                                    send_Info_To_Darayi_Class._TakhfifPrice = double.Parse(dtSearch.Rows[k]["M_T_Radf_K"].ToString()).ToString();
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    // The seller type is set back to 1 on each line before the
                                    // حقوقی test on the next line can raise it to 2. Without this
                                    // reset, a حقوقی seller on one invoice would leave 2 in the
                                    // shared holder for every later seller, whatever its type.
                                    send_Info_To_Darayi_Class._HCForoushandeTypeCode = 1;
                                    // The seller type starts at 1 and becomes 2 only for the exact
                                    // text حقوقی. Any other party type, blank included, is sent as
                                    // 1.
                                    if (dgDKharid["Type_TarafHesab_dgDKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCForoushandeTypeCode = 2;
                                    // The postcode, address, name, economic number and national
                                    // code are read from the invoice's grid row, not from
                                    // dtSearch, and are sent as text. A cell whose Value is null
                                    // throws NullReferenceException on ToString and ends the run.
                                    // A DBNull cell gives an empty string, and the record is
                                    // written with that field blank.
                                    send_Info_To_Darayi_Class._ForoushandePostCode = dgDKharid["CodePosti_Home_TarafHesab_dgDKharid", i].Value.ToString();
                                    // _ForoushandePerCityCode is sent empty on every purchase-side
                                    // record. The numeric province and city codes go separately in
                                    // _StateCode and _CityCode further down.
                                    send_Info_To_Darayi_Class._ForoushandePerCityCode = "";
                                    // The phone comes from the party row joined in the query,
                                    // while the postcode, address, name and codes come from the
                                    // grid row.
                                    send_Info_To_Darayi_Class._ForoushandeTell = dtSearch.Rows[k]["ChelPhone_TarafHesab"].ToString();
                                    // The address is the value the grid held when the invoices
                                    // were shown. If the party record changed after that load,
                                    // this record still carries the grid value, while the phone,
                                    // read from dtSearch, reflects the party row as it was when
                                    // this query ran.
                                    send_Info_To_Darayi_Class._ForoushandeAddress = dgDKharid["Address_Home_TarafHesab_dgDKharid", i].Value.ToString();
                                    // The grid name is copied first, and the next line clears it
                                    // for a حقوقی party. That order is required: with the two
                                    // lines swapped, the copy would overwrite the clearing and
                                    // every party would keep its name in _ForoushandeName.
                                    send_Info_To_Darayi_Class._ForoushandeName = dgDKharid["Name_TarafHesab_dgDKharid", i].Value.ToString();
                                    // For a حقوقی party the personal-name field is emptied, and
                                    // the name travels only in _ForoushandeLastNameSherkatName.
                                    // For every other party both fields carry the same name.
                                    if (dgDKharid["Type_TarafHesab_dgDKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._ForoushandeName = "";
                                    // This is read from the same grid cell as _ForoushandeName, so
                                    // a name with trailing spaces keeps them in both fields. No
                                    // grid text copied into the holder is trimmed anywhere in this
                                    // method. Trimming is applied only in the tick tests and to
                                    // the year and file path.
                                    send_Info_To_Darayi_Class._ForoushandeLastNameSherkatName = dgDKharid["Name_TarafHesab_dgDKharid", i].Value.ToString();
                                    // The economic number is copied as text, with no parse or
                                    // length check. An empty or malformed value therefore never
                                    // stops the run and is written just as it appears in the grid.
                                    send_Info_To_Darayi_Class._ForoushandeEconomicNO = dgDKharid["CodeEgtesad_TarafHesab_dgDKharid", i].Value.ToString();
                                    // The national code is also kept as text, so "0012345678" is
                                    // sent with both leading zeros. The province and city codes,
                                    // by contrast, are parsed below, so a stored "07" loses its
                                    // zero.
                                    send_Info_To_Darayi_Class._ForoushandeNationalCode = dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString();
                                    // Supplier kind codes 1, 2 and 3 are sent as 5, 6 and 7. Any
                                    // other value, blank included, leaves _HCForoushandeType1Code
                                    // as an earlier line set it, because nothing resets this field
                                    // per line.
                                    if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 7;
                                    // Province and city codes are parsed from the grid. A blank or
                                    // non-numeric cell throws and ends the run, with earlier lines
                                    // already written.
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgDKharid["Code_Ostan_dgDKharid", i].Value.ToString());
                                    // _CityCode is parsed from the grid row on every line of the
                                    // invoice, so all its lines get the same value. int.Parse
                                    // turns "045" into 45 and accepts a leading sign, so "-3" is
                                    // sent as -3 rather than rejected.
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgDKharid["Code_Shahrostan_dgDKharid", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._ArzType = 0;
                                    // Every currency field is cleared on each line. Otherwise the
                                    // shared holder would carry values into the next record. Here
                                    // every line goes out with _ArzType 0, empty currency amounts
                                    // and zero rates.
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    // _ArzType was just set to 0. Next the six Arz_ text amounts
                                    // are emptied, followed by the six ArzBarabari_ rates and the
                                    // six MoadelRiali_ amounts. These eighteen fields and _ArzType
                                    // make up the currency part of the record, and this branch
                                    // gives each one a fixed value so that no currency data from a
                                    // previous record reaches this one.
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    // The ArzBarabari_ fields are numeric, so they are cleared
                                    // with 0, while the Arz_ and MoadelRiali_ fields next to them
                                    // are text and are cleared with an empty string. Changing the
                                    // type of one group means changing all six assignments in
                                    // every branch that clears them.
                                    send_Info_To_Darayi_Class._ArzBarabari_Price = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_TakhfifPrice = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_AvarezArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_SayerAvarez = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatMaksoore = 0;
                                    // The six MoadelRiali_ fields pair one for one with the six
                                    // Arz_ fields: Price, TakhfifPrice, MaliatArzeshAfzoodeh,
                                    // AvarezArzeshAfzoodeh, SayerAvarez and MaliatMaksoore. All
                                    // are sent empty, which matches _ArzType 0.
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_F_Kh"].ToString();
                                    // _FactorDate gets the stored date text with no parse or
                                    // format check. Just above, _FactorNo kept the invoice number
                                    // as stored text, while _SanadNO below gets the same text
                                    // parsed to long. A stored "00120" therefore arrives as
                                    // "00120" in one field and as 120 in the other.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Date_F_Kh"].ToString();
                                    // The invoice number is sent twice: as text in _FactorNo and
                                    // as a long in _SanadNO. A number holding letters or
                                    // separators throws here. The date goes through as stored text
                                    // and is never parsed.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_F_Kh"].ToString());
                                    // _SanadDate repeats the invoice date, so in every detail
                                    // record the document date and the invoice date are equal. An
                                    // empty date column produces two empty dates rather than an
                                    // error.
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Date_F_Kh"].ToString();
                                    // _IsSent is set to false for the header and again for every
                                    // line.
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // The province code alone picks the insert routine: 0 sends
                                    // the line to Insert_Kharid_Detail1 and any other number to
                                    // Insert_Kharid_Detail. int.Parse throws on a blank or
                                    // non-numeric cell. That ends the whole run in the catch
                                    // below, and lines already written to the Access file stay
                                    // there with no log entry made.
                                    if (int.Parse(dgDKharid["Code_Ostan_dgDKharid", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                            #region قبض خرید هزینه
                            else if (dgDKharid["Type_Kharid_dgDKharid", i].Value.ToString() == "Haz_Kharid")
                            {
                                // Cost lines come from tbl_Haz_F. The inner join on party type
                                // tbl_TarafHesab_TaminKonande keeps only cost lines booked against
                                // that kind of party, so a cost line with any other party is not
                                // sent. The phone column is aliased and must be read under its
                                // alias.
                                dtSearch = Factor_class.select(@"select Date_F_Kh,N_F_Kh,
	                                                        M_Haz_F,N_Hst_Haz_F,
							                                tbl_TarafHesab.Darayi_TaminKonande,tbl_TarafHesab.ChelPhone_TarafHesab as ChelPhone_TarafHesab_TaminKonande
                                                        from tbl_F_Kh
                                                        inner join tbl_Haz_F on tbl_F_Kh.ID_tbl_F_Kh=tbl_Haz_F.ID_tbl_F
                                                        inner join tbl_TarafHesab on tbl_Haz_F.ID_tbl_TarafHesab_Haz=tbl_TarafHesab.ID_tbl_TarafHesab and tbl_Haz_F.Type_TarafHesab_Haz_E=N'tbl_TarafHesab_TaminKonande'
                                                        where tbl_Haz_F.Type_tbl_F=N'tbl_F_Kh' and tbl_Haz_F.ID_tbl_F=" + Convert.ToInt64(dgDKharid["ID_tbl_F_Kh_dgDKharid", i].Value).ToString() + " and tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per cost line. An invoice with no matching cost lines
                                // writes nothing.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {
                                    // The cost branch repeats the reset of _Sarjam on each line
                                    // before the tick is read. Every cost line of a row with
                                    // PanjDarsad ticked goes out with _Sarjam true, the same as
                                    // goods lines, so two cost lines on one invoice carry the same
                                    // flag.
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    // The && chain stops early. A null Value stops before
                                    // ToString, and a blank one stops before Convert.ToBoolean, so
                                    // only non-blank text ever reaches the conversion, which
                                    // accepts "True" or "false" in any letter case.
                                    if (dgDKharid["PanjDarsad_dgDKharid", i].Value != null && dgDKharid["PanjDarsad_dgDKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDKharid["PanjDarsad_dgDKharid", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Cost lines have no goods record, so they get the fixed type
                                    // 12 and code 0 instead of the Darayi_Kala + 1 mapping used
                                    // for goods.
                                    send_Info_To_Darayi_Class._KalaType = 12;
                                    // A cost line has no goods record, so its description column
                                    // N_Hst_Haz_F fills the name field. An empty description is
                                    // sent as an empty name, because ToString of DBNull is an
                                    // empty string.
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["N_Hst_Haz_F"].ToString();
                                    // _KalaCode is fixed at 0 for cost lines. Unlike in the goods
                                    // branches, no int.Parse runs on a code, so a cost line cannot
                                    // fail at this point.
                                    send_Info_To_Darayi_Class._KalaCode = 0;
                                    // Purchase cost lines are sent as non-returns. The assignment
                                    // also clears any true that an earlier goods return left on
                                    // the shared holder.
                                    send_Info_To_Darayi_Class._BargashtType = false;
                                    // The cost amount is sent as a whole, with no quantity factor.
                                    // Value-added tax, discount, other levies and the remaining
                                    // amount are sent as "0", while _AvarezArzeshAfzoodeh stays ""
                                    // as in every branch.
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["M_Haz_F"].ToString())).ToString();
                                    // For cost lines the tax, discount, other levies and remaining
                                    // tax are the literal "0" and are not read from the database.
                                    // The cost query selects only M_Haz_F and N_Hst_Haz_F from
                                    // tbl_Haz_F, so there is no tax column here to read.
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = "0";
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    send_Info_To_Darayi_Class._TakhfifPrice = "0";
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    // Reset to 1 on every cost line before the حقوقی test below.
                                    // The test reads the invoice's grid row, so all cost lines of
                                    // one invoice get the same seller type.
                                    send_Info_To_Darayi_Class._HCForoushandeTypeCode = 1;
                                    if (dgDKharid["Type_TarafHesab_dgDKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCForoushandeTypeCode = 2;
                                    send_Info_To_Darayi_Class._ForoushandePostCode = dgDKharid["CodePosti_Home_TarafHesab_dgDKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandePerCityCode = "";
                                    // The query above renames the phone column to
                                    // ChelPhone_TarafHesab_TaminKonande. This read must use that
                                    // alias, so the alias and the read change together.
                                    send_Info_To_Darayi_Class._ForoushandeTell = dtSearch.Rows[k]["ChelPhone_TarafHesab_TaminKonande"].ToString();
                                    // The seller's address, name and ID numbers come from the
                                    // invoice's grid row. The cost line itself may be booked
                                    // against another party, because the query joins
                                    // tbl_TarafHesab through tbl_Haz_F.ID_tbl_TarafHesab_Haz. The
                                    // record therefore combines the invoice party's details with
                                    // the cost party's phone and Darayi_TaminKonande.
                                    send_Info_To_Darayi_Class._ForoushandeAddress = dgDKharid["Address_Home_TarafHesab_dgDKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeName = dgDKharid["Name_TarafHesab_dgDKharid", i].Value.ToString();
                                    if (dgDKharid["Type_TarafHesab_dgDKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._ForoushandeName = "";
                                    send_Info_To_Darayi_Class._ForoushandeLastNameSherkatName = dgDKharid["Name_TarafHesab_dgDKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeEconomicNO = dgDKharid["CodeEgtesad_TarafHesab_dgDKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeNationalCode = dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString();
                                    // Darayi_TaminKonande here belongs to the cost line's party.
                                    // If the invoice party of the goods lines has code 1 and the
                                    // cost line's party has code 3, the goods records go out with
                                    // 5 and the cost record with 7.
                                    if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 7;
                                    // Province and city come from the invoice's grid row, so an
                                    // invoice's cost lines share them with its goods lines. A
                                    // blank province cell throws here, before this cost line is
                                    // inserted.
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgDKharid["Code_Ostan_dgDKharid", i].Value.ToString());
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgDKharid["Code_Shahrostan_dgDKharid", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._ArzType = 0;
                                    // The currency clearing is the same as in the goods branch:
                                    // empty Arz_ and MoadelRiali_ text and zero ArzBarabari_
                                    // rates, together with the _ArzType 0 just above.
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._ArzBarabari_Price = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_TakhfifPrice = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_AvarezArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_SayerAvarez = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatMaksoore = 0;
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_F_Kh"].ToString();
                                    // The parent invoice's Date_F_Kh is repeated on each of its
                                    // cost lines, so an invoice with three cost lines writes three
                                    // records that share one number and one date.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Date_F_Kh"].ToString();
                                    // The parent invoice number N_F_Kh is parsed to long for each
                                    // cost line. " 4507" gives 4507, while "A-4507" or "4507/1"
                                    // throws FormatException and the catch ends the run, leaving
                                    // the lines already inserted in the file.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_F_Kh"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Date_F_Kh"].ToString();
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // Province code 0 sends the cost line to
                                    // Insert_Kharid_Detail1, and any other number sends it to
                                    // Insert_Kharid_Detail. Because the value is parsed, "00" and
                                    // " 0" also count as 0, while an empty cell throws rather than
                                    // taking either route.
                                    if (int.Parse(dgDKharid["Code_Ostan_dgDKharid", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                            #region برگشت خرید داخلی
                            else if (dgDKharid["Type_Kharid_dgDKharid", i].Value.ToString() == "Bargasht_Kharid_Dakheli")
                            {
                                // Goods returns read tbl_BB, whose number and date columns are
                                // N_BB and Dte_BB. For these rows, ID_tbl_F_Kh_dgDKharid is
                                // matched against the tbl_BB id.
                                dtSearch = Factor_class.select(@"select Dte_BB,N_BB,
	                                                        Fi_Bed_Haz,Tedad,M_T_Radf_K,MA_Radf_K,AV_Radf_K,M_AV_Radf_K,M_KHLS,
	                                                        tbl_Kala.Darayi_Kala,Name_Kala,Code_Kala,
							                                tbl_TarafHesab.Darayi_TaminKonande,tbl_TarafHesab.ChelPhone_TarafHesab
                                                        from tbl_BB
                                                        inner join tbl_TarafHesab on tbl_BB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                        inner join tbl_F_Aglm on tbl_BB.ID_tbl_BB=tbl_F_Aglm.ID_tbl_F
                                                        inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                        where tbl_F_Aglm.Type_tbl_F=N'tbl_BB' and ID_tbl_F=" + Convert.ToInt64(dgDKharid["ID_tbl_F_Kh_dgDKharid", i].Value).ToString() + " and tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per cost line of the return. An empty result writes
                                // nothing.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {
                                    // For a goods return, the PanjDarsad tick on the return's own
                                    // grid row decides _Sarjam. It is reset first so that a ticked
                                    // earlier row cannot carry over into this one.
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    // The tick is tested on every line of the return even though
                                    // the grid cell cannot change inside the k loop. A malformed
                                    // tick text therefore fails on the first line, before any line
                                    // of this return is inserted.
                                    if (dgDKharid["PanjDarsad_dgDKharid", i].Value != null && dgDKharid["PanjDarsad_dgDKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDKharid["PanjDarsad_dgDKharid", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Same +1 shift as for purchases: a stored 2 is sent as 3.
                                    send_Info_To_Darayi_Class._KalaType = int.Parse(dtSearch.Rows[k]["Darayi_Kala"].ToString()) + 1;
                                    // Name_Kala is taken from tbl_Kala through the tbl_F_Aglm
                                    // lines typed tbl_BB, so the return sends the goods listed on
                                    // the return document itself.
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["Name_Kala"].ToString();
                                    // Code_Kala is parsed for each returned goods line. A
                                    // non-numeric code throws here, after the earlier lines of the
                                    // same return have already been inserted.
                                    send_Info_To_Darayi_Class._KalaCode = int.Parse(dtSearch.Rows[k]["Code_Kala"].ToString());
                                    // _BargashtType is true here, so these lines are marked as
                                    // returns. The amounts are sent as stored, with no sign
                                    // change.
                                    send_Info_To_Darayi_Class._BargashtType = true;
                                    // As in the purchase branch, 4000 × 5 is sent as "20000".
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["Fi_Bed_Haz"].ToString()) * double.Parse(dtSearch.Rows[k]["Tedad"].ToString())).ToString();
                                    // M_AV_Radf_K is printed again through double for returns, as
                                    // for purchases. The column's ToString and double.Parse both
                                    // use the current culture, so the value round-trips whatever
                                    // the decimal separator is. A stored 36000 with trailing
                                    // decimal zeros goes out as "36000", and its stored sign is
                                    // kept.
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = double.Parse(dtSearch.Rows[k]["M_AV_Radf_K"].ToString()).ToString();
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    // The discount parse fails on an empty M_T_Radf_K. A DBNull
                                    // column reads as an empty string and double.Parse throws
                                    // FormatException, so a return line with no stored discount
                                    // ends the run.
                                    send_Info_To_Darayi_Class._TakhfifPrice = double.Parse(dtSearch.Rows[k]["M_T_Radf_K"].ToString()).ToString();
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    // Returns are written to the seller fields because they belong
                                    // to the purchase section. The type is reset to 1 on each line
                                    // before the حقوقی test.
                                    send_Info_To_Darayi_Class._HCForoushandeTypeCode = 1;
                                    if (dgDKharid["Type_TarafHesab_dgDKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCForoushandeTypeCode = 2;
                                    send_Info_To_Darayi_Class._ForoushandePostCode = dgDKharid["CodePosti_Home_TarafHesab_dgDKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandePerCityCode = "";
                                    // The goods-return query selects ChelPhone_TarafHesab without
                                    // an alias, so the plain name is read here. The cost branches,
                                    // which alias it, must read the alias instead. Reading a
                                    // column name the result does not contain throws
                                    // ArgumentException.
                                    send_Info_To_Darayi_Class._ForoushandeTell = dtSearch.Rows[k]["ChelPhone_TarafHesab"].ToString();
                                    send_Info_To_Darayi_Class._ForoushandeAddress = dgDKharid["Address_Home_TarafHesab_dgDKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeName = dgDKharid["Name_TarafHesab_dgDKharid", i].Value.ToString();
                                    if (dgDKharid["Type_TarafHesab_dgDKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._ForoushandeName = "";
                                    send_Info_To_Darayi_Class._ForoushandeLastNameSherkatName = dgDKharid["Name_TarafHesab_dgDKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeEconomicNO = dgDKharid["CodeEgtesad_TarafHesab_dgDKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeNationalCode = dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString();
                                    // The party here is the return document's own party, joined
                                    // through tbl_BB.ID_tbl_TarafHesab. Its Darayi_TaminKonande
                                    // value 2 maps to 6, exactly as for purchases.
                                    if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 7;
                                    // Both codes are parsed before the insert. On a return whose
                                    // province cell is blank, the first line already throws and
                                    // none of that return's lines reach the file, though records
                                    // from earlier invoices stay written.
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgDKharid["Code_Ostan_dgDKharid", i].Value.ToString());
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgDKharid["Code_Shahrostan_dgDKharid", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._ArzType = 0;
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._ArzBarabari_Price = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_TakhfifPrice = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_AvarezArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_SayerAvarez = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatMaksoore = 0;
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_BB"].ToString();
                                    // N_BB and Dte_BB are the return document's own number and
                                    // date from tbl_BB, so each return record is identified by the
                                    // return itself.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Dte_BB"].ToString();
                                    // N_BB is parsed to long. A number beyond 9223372036854775807
                                    // throws OverflowException and text with letters throws
                                    // FormatException, and either one ends the run.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_BB"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Dte_BB"].ToString();
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // The same province-code switch as for purchases. Returns go
                                    // through the purchase detail routines, not separate ones.
                                    if (int.Parse(dgDKharid["Code_Ostan_dgDKharid", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                            #region برگشت خرید هزینه
                            else if (dgDKharid["Type_Kharid_dgDKharid", i].Value.ToString() == "Haz_Bargasht_Kharid")
                            {
                                // Cost returns read tbl_BB joined to tbl_Haz_F with Type_tbl_F
                                // tbl_BB. Only cost lines whose party type is
                                // tbl_TarafHesab_TaminKonande are returned.
                                dtSearch = Factor_class.select(@"select Dte_BB,N_BB,
	                                                        M_Haz_F,N_Hst_Haz_F,
							                                tbl_TarafHesab.Darayi_TaminKonande,tbl_TarafHesab.ChelPhone_TarafHesab as ChelPhone_TarafHesab_TaminKonande
                                                        from tbl_BB
                                                        inner join tbl_Haz_F on tbl_BB.ID_tbl_BB=tbl_Haz_F.ID_tbl_F
                                                        inner join tbl_TarafHesab on tbl_Haz_F.ID_tbl_TarafHesab_Haz=tbl_TarafHesab.ID_tbl_TarafHesab and tbl_Haz_F.Type_TarafHesab_Haz_E=N'tbl_TarafHesab_TaminKonande'
                                                        where tbl_Haz_F.Type_tbl_F=N'tbl_BB' and tbl_Haz_F.ID_tbl_F=" + Convert.ToInt64(dgDKharid["ID_tbl_F_Kh_dgDKharid", i].Value).ToString() + " and tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per cost line on the return document. Only tbl_Haz_F
                                // rows typed tbl_BB and booked against a
                                // tbl_TarafHesab_TaminKonande party come back, so a return that
                                // has only other cost lines writes nothing for this row and raises
                                // no error.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    // A row reaches this loop only after its Select cell read as
                                    // true. The PanjDarsad cell is separate, so a row can be
                                    // ticked for sending without being ticked here, and then every
                                    // record goes out with _Sarjam false.
                                    if (dgDKharid["PanjDarsad_dgDKharid", i].Value != null && dgDKharid["PanjDarsad_dgDKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDKharid["PanjDarsad_dgDKharid", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Fixed type 12 and code 0, as for purchase cost lines.
                                    send_Info_To_Darayi_Class._KalaType = 12;
                                    // The cost description becomes the item name. With code 0 on
                                    // the next line, a cost return needs no goods lookup.
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["N_Hst_Haz_F"].ToString();
                                    send_Info_To_Darayi_Class._KalaCode = 0;
                                    // Every cost branch, return branches included, sends
                                    // _BargashtType false. Only the goods and service return
                                    // branches send true. Setting it on every line also clears a
                                    // true left by a goods return handled just before.
                                    send_Info_To_Darayi_Class._BargashtType = false;
                                    // Sent as one amount, with tax and discount fixed at "0".
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["M_Haz_F"].ToString())).ToString();
                                    // For cost returns the tax, levies, discount and remaining tax
                                    // are fixed strings, so the only amount that varies between
                                    // these records is the price taken from M_Haz_F.
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = "0";
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    send_Info_To_Darayi_Class._TakhfifPrice = "0";
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    // The seller type comes from the grid row's party type, not
                                    // from the cost line's party. A cost line booked against a
                                    // حقوقی supplier on a return whose grid party type is anything
                                    // else is still sent as 1.
                                    send_Info_To_Darayi_Class._HCForoushandeTypeCode = 1;
                                    if (dgDKharid["Type_TarafHesab_dgDKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCForoushandeTypeCode = 2;
                                    send_Info_To_Darayi_Class._ForoushandePostCode = dgDKharid["CodePosti_Home_TarafHesab_dgDKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandePerCityCode = "";
                                    // Read under the alias the query gives the phone column.
                                    send_Info_To_Darayi_Class._ForoushandeTell = dtSearch.Rows[k]["ChelPhone_TarafHesab_TaminKonande"].ToString();
                                    // Address, name and ID numbers follow the grid row. The phone
                                    // read just above and the kind code below follow the cost
                                    // line's party from the query.
                                    send_Info_To_Darayi_Class._ForoushandeAddress = dgDKharid["Address_Home_TarafHesab_dgDKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeName = dgDKharid["Name_TarafHesab_dgDKharid", i].Value.ToString();
                                    if (dgDKharid["Type_TarafHesab_dgDKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._ForoushandeName = "";
                                    send_Info_To_Darayi_Class._ForoushandeLastNameSherkatName = dgDKharid["Name_TarafHesab_dgDKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeEconomicNO = dgDKharid["CodeEgtesad_TarafHesab_dgDKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeNationalCode = dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString();
                                    if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 7;
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgDKharid["Code_Ostan_dgDKharid", i].Value.ToString());
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgDKharid["Code_Shahrostan_dgDKharid", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._ArzType = 0;
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._ArzBarabari_Price = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_TakhfifPrice = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_AvarezArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_SayerAvarez = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatMaksoore = 0;
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_BB"].ToString();
                                    // Dte_BB is passed on as stored text. An empty date column
                                    // gives an empty _FactorDate and _SanadDate instead of an
                                    // error.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Dte_BB"].ToString();
                                    // N_BB is parsed to long for every cost line of the return.
                                    // Leading and trailing spaces and a leading sign are accepted,
                                    // so " 88 " gives 88 and "-88" gives -88.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_BB"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Dte_BB"].ToString();
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // The province code of 0 picks Insert_Kharid_Detail1 here as
                                    // well, and a non-numeric code ends the run.
                                    if (int.Parse(dgDKharid["Code_Ostan_dgDKharid", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                        }
                    }
                }
                #endregion

                #region تهیه خروجی واردات
                // Imports have their own grid and header (Insert_Varedat). Their lines still go
                // through the same Insert_Kharid_Detail routines as domestic purchases.
                if (this.dgVKharid.Rows.Count > 0)
                {
                    // The import header sets _Code, season and year from the same controls as the
                    // purchase header, so within one run both headers carry identical values.
                    send_Info_To_Darayi_Class._Code = 1;
                    send_Info_To_Darayi_Class._HCFaslTypeCode = cmbFasl.SelectedIndex + 1;
                    // txtYear is parsed again here. If the purchase grid was empty, this is the
                    // first parse of the run, and a blank or non-numeric year throws before
                    // Insert_Varedat writes anything.
                    send_Info_To_Darayi_Class._HCYearCode = int.Parse(txtYear.Text.Trim());
                    // The import header uses the same trimmed path, so purchases and imports go
                    // into one Access file. It is written whenever dgVKharid has rows, whether or
                    // not any of them is ticked.
                    send_Info_To_Darayi_Class.Insert_Varedat(lblAccess_File.Text.Trim());

                    // The same shared i field is reset here for the import grid.
                    for (i = 0; i < dgVKharid.Rows.Count; i++)
                    {
                        // The same tick rule as for purchases: only text reading as true counts,
                        // and other text throws.
                        if (dgVKharid["Select_dgVKharid", i].Value != null && dgVKharid["Select_dgVKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgVKharid["Select_dgVKharid", i].Value.ToString()) == true)
                        {
                            #region قبض واردات
                            // Kharid_Varedaty selects the import goods branch. The comparison is
                            // exact and case-sensitive, so a row typed "kharid_varedaty", or one
                            // with a trailing space, matches none of the four branches and is
                            // skipped without a message.
                            if (dgVKharid["Type_Kharid_dgVKharid", i].Value.ToString() == "Kharid_Varedaty")
                            {
                                // The same tbl_F_Kh goods query as domestic purchases, keyed by
                                // the import grid's id column and limited to the open fiscal year.
                                dtSearch = Factor_class.select(@"select Date_F_Kh,N_F_Kh,
	                                                        Fi_Bed_Haz,Tedad,M_T_Radf_K,MA_Radf_K,AV_Radf_K,M_AV_Radf_K,M_KHLS,
	                                                        tbl_Kala.Darayi_Kala,Name_Kala,Code_Kala,
							                                tbl_TarafHesab.Darayi_TaminKonande,tbl_TarafHesab.ChelPhone_TarafHesab
                                                    from tbl_F_Kh
                                                    inner join tbl_TarafHesab on tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    inner join tbl_F_Aglm on tbl_F_Kh.ID_tbl_F_Kh=tbl_F_Aglm.ID_tbl_F
                                                    inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                    where tbl_F_Aglm.Type_tbl_F=N'tbl_F_Kh' and ID_tbl_F=" + Convert.ToInt64(dgVKharid["ID_tbl_F_Kh_dgVKharid", i].Value).ToString() + " and tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per goods line. The query has no ORDER BY, so an
                                // invoice's records follow whatever order the database returns,
                                // and nothing here depends on that order.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {
                                    // Each line starts from _Sarjam false. Without this, a ticked
                                    // PanjDarsad on the previous import row would stay true for an
                                    // unticked one.
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    // Only text that reads as true sets the flag: "True" or " true
                                    // " sets it, "False" leaves it false, and "1" throws
                                    // FormatException, which ends the whole send.
                                    if (dgVKharid["PanjDarsad_dgVKharid", i].Value != null && dgVKharid["PanjDarsad_dgVKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgVKharid["PanjDarsad_dgVKharid", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // The +1 shift on Darayi_Kala applies to imported goods too.
                                    send_Info_To_Darayi_Class._KalaType = int.Parse(dtSearch.Rows[k]["Darayi_Kala"].ToString()) + 1;
                                    // The imported goods name comes from tbl_Kala through the same
                                    // join as domestic purchases. A DBNull name is sent empty.
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["Name_Kala"].ToString();
                                    // Code_Kala is parsed to int, so "0123" becomes 123 and a
                                    // leading zero in a goods code is not kept in _KalaCode.
                                    send_Info_To_Darayi_Class._KalaCode = int.Parse(dtSearch.Rows[k]["Code_Kala"].ToString());
                                    // Imported goods are not returns. This line resets a true left
                                    // on the shared holder by an earlier return branch.
                                    send_Info_To_Darayi_Class._BargashtType = false;
                                    // Unit price times quantity again. For example, 120000 × 10 is
                                    // sent as "1200000".
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["Fi_Bed_Haz"].ToString()) * double.Parse(dtSearch.Rows[k]["Tedad"].ToString())).ToString();
                                    // Reprinted from double, so trailing zeros in the stored value
                                    // are dropped.
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = double.Parse(dtSearch.Rows[k]["M_AV_Radf_K"].ToString()).ToString();
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    // A stored discount of 0 goes out as "0", not as an empty
                                    // string, because the value is always parsed and printed
                                    // again.
                                    send_Info_To_Darayi_Class._TakhfifPrice = double.Parse(dtSearch.Rows[k]["M_T_Radf_K"].ToString()).ToString();
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    send_Info_To_Darayi_Class._HCForoushandeTypeCode = 1;
                                    // The seller type is 2 only for حقوقی, otherwise 1.
                                    if (dgVKharid["Type_TarafHesab_dgVKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCForoushandeTypeCode = 2;
                                    // The import seller's postcode is the grid row's text, passed
                                    // on unchanged. No length or digit check is made, so a short
                                    // or empty postcode is written as it is.
                                    send_Info_To_Darayi_Class._ForoushandePostCode = dgVKharid["CodePosti_Home_TarafHesab_dgVKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandePerCityCode = "";
                                    // Plain column name: the import goods query selects
                                    // ChelPhone_TarafHesab without an alias, so this read matches
                                    // it.
                                    send_Info_To_Darayi_Class._ForoushandeTell = dtSearch.Rows[k]["ChelPhone_TarafHesab"].ToString();
                                    send_Info_To_Darayi_Class._ForoushandeAddress = dgVKharid["Address_Home_TarafHesab_dgVKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeName = dgVKharid["Name_TarafHesab_dgVKharid", i].Value.ToString();
                                    // The clearing must follow the copy on the line above. A حقوقی
                                    // import seller ends up with an empty _ForoushandeName.
                                    if (dgVKharid["Type_TarafHesab_dgVKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._ForoushandeName = "";
                                    send_Info_To_Darayi_Class._ForoushandeLastNameSherkatName = dgVKharid["Name_TarafHesab_dgVKharid", i].Value.ToString();
                                    // The economic and national numbers are those of the invoice
                                    // party shown in the grid, copied as text without any check.
                                    send_Info_To_Darayi_Class._ForoushandeEconomicNO = dgVKharid["CodeEgtesad_TarafHesab_dgVKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeNationalCode = dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString();
                                    // Codes 1–3 are sent as 5–7. Other values leave the field as
                                    // the last line set it.
                                    if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 7;
                                    // A blank or non-numeric province or city cell throws and
                                    // stops the run.
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgVKharid["Code_Ostan_dgVKharid", i].Value.ToString());
                                    // The city code is parsed on every line of the import invoice
                                    // and gives the same value each time: "12" gives 12.
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgVKharid["Code_Shahrostan_dgVKharid", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_F_Kh"].ToString();
                                    // Imports read their number and date from tbl_F_Kh, just like
                                    // domestic purchases. In this method the two are told apart
                                    // only by the grid the row comes from and by its type string.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Date_F_Kh"].ToString();
                                    // The number must be all digits for long.Parse.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_F_Kh"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Date_F_Kh"].ToString();
                                    // _IsSent is false on every import line, as on every other
                                    // detail record.
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // The province code of 0 selects Insert_Kharid_Detail1.
                                    if (int.Parse(dgVKharid["Code_Ostan_dgVKharid", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                            #region قبض خرید هزینه
                            else if (dgVKharid["Type_Kharid_dgVKharid", i].Value.ToString() == "Haz_Kharid")
                            {
                                // Haz_Kharid can appear in this grid as well as in the purchase
                                // grid. Each grid's rows go through their own loop, so the line is
                                // written under whichever section lists it.
                                dtSearch = Factor_class.select(@"select Date_F_Kh,N_F_Kh,
	                                                        M_Haz_F,N_Hst_Haz_F,
							                                tbl_TarafHesab.Darayi_TaminKonande,tbl_TarafHesab.ChelPhone_TarafHesab as ChelPhone_TarafHesab_TaminKonande
                                                        from tbl_F_Kh
                                                        inner join tbl_Haz_F on tbl_F_Kh.ID_tbl_F_Kh=tbl_Haz_F.ID_tbl_F
                                                        inner join tbl_TarafHesab on tbl_Haz_F.ID_tbl_TarafHesab_Haz=tbl_TarafHesab.ID_tbl_TarafHesab and tbl_Haz_F.Type_TarafHesab_Haz_E=N'tbl_TarafHesab_TaminKonande'
                                                        where tbl_Haz_F.Type_tbl_F=N'tbl_F_Kh' and tbl_Haz_F.ID_tbl_F=" + Convert.ToInt64(dgVKharid["ID_tbl_F_Kh_dgVKharid", i].Value).ToString() + " and tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per cost line of the import invoice that is booked
                                // against a TaminKonande party. The join filters out all other
                                // cost lines on the invoice.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {
                                    // Reset before the tick is read, so the shared holder does not
                                    // pass a true value on.
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    // The same null, blank and text test as on every tick cell. A
                                    // DBNull cell gives an empty string after ToString, so it
                                    // counts as unticked.
                                    if (dgVKharid["PanjDarsad_dgVKharid", i].Value != null && dgVKharid["PanjDarsad_dgVKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgVKharid["PanjDarsad_dgVKharid", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Fixed type 12 and code 0 for cost lines.
                                    send_Info_To_Darayi_Class._KalaType = 12;
                                    // The cost description fills the name field. No code is parsed
                                    // for cost lines, so a bad goods code elsewhere cannot stop
                                    // this branch.
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["N_Hst_Haz_F"].ToString();
                                    send_Info_To_Darayi_Class._KalaCode = 0;
                                    send_Info_To_Darayi_Class._BargashtType = false;
                                    // M_Haz_F is sent on its own: a stored 350000 goes out as
                                    // "350000", with no quantity, tax or discount applied.
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["M_Haz_F"].ToString())).ToString();
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = "0";
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    send_Info_To_Darayi_Class._TakhfifPrice = "0";
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    // The seller type is reset to 1 for each cost line and set to
                                    // 2 only when the import grid's party type is exactly حقوقی.
                                    send_Info_To_Darayi_Class._HCForoushandeTypeCode = 1;
                                    if (dgVKharid["Type_TarafHesab_dgVKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCForoushandeTypeCode = 2;
                                    send_Info_To_Darayi_Class._ForoushandePostCode = dgVKharid["CodePosti_Home_TarafHesab_dgVKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandePerCityCode = "";
                                    // Read under the phone alias from the query.
                                    send_Info_To_Darayi_Class._ForoushandeTell = dtSearch.Rows[k]["ChelPhone_TarafHesab_TaminKonande"].ToString();
                                    // The import grid row supplies the address and name, even
                                    // though the phone read just above comes from the cost line's
                                    // own party.
                                    send_Info_To_Darayi_Class._ForoushandeAddress = dgVKharid["Address_Home_TarafHesab_dgVKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeName = dgVKharid["Name_TarafHesab_dgVKharid", i].Value.ToString();
                                    if (dgVKharid["Type_TarafHesab_dgVKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._ForoushandeName = "";
                                    send_Info_To_Darayi_Class._ForoushandeLastNameSherkatName = dgVKharid["Name_TarafHesab_dgVKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeEconomicNO = dgVKharid["CodeEgtesad_TarafHesab_dgVKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeNationalCode = dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString();
                                    // The kind code comes from the party joined through
                                    // tbl_Haz_F.ID_tbl_TarafHesab_Haz, which can differ from the
                                    // invoice party whose name is sent.
                                    if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 7;
                                    // A blank province cell on the import row throws here, before
                                    // the first cost line of this invoice is inserted.
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgVKharid["Code_Ostan_dgVKharid", i].Value.ToString());
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgVKharid["Code_Shahrostan_dgVKharid", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_F_Kh"].ToString();
                                    // The number and date come from the parent tbl_F_Kh invoice,
                                    // so each cost line repeats them.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Date_F_Kh"].ToString();
                                    // The parent number is parsed to long. "12/7" throws
                                    // FormatException, and the catch ends the whole send.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_F_Kh"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Date_F_Kh"].ToString();
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // The same switch on province code 0 as the other branches.
                                    if (int.Parse(dgVKharid["Code_Ostan_dgVKharid", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                            #region برگشت واردات
                            else if (dgVKharid["Type_Kharid_dgVKharid", i].Value.ToString() == "Bargasht_Kharid_Varedaty")
                            {
                                // Import returns read tbl_BB with N_BB and Dte_BB, keyed by the
                                // import grid's id.
                                dtSearch = Factor_class.select(@"select Dte_BB,N_BB,
	                                                        Fi_Bed_Haz,Tedad,M_T_Radf_K,MA_Radf_K,AV_Radf_K,M_AV_Radf_K,M_KHLS,
	                                                        tbl_Kala.Darayi_Kala,Name_Kala,Code_Kala,
							                                tbl_TarafHesab.Darayi_TaminKonande,tbl_TarafHesab.ChelPhone_TarafHesab
                                                        from tbl_BB
                                                        inner join tbl_TarafHesab on tbl_BB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                        inner join tbl_F_Aglm on tbl_BB.ID_tbl_BB=tbl_F_Aglm.ID_tbl_F
                                                        inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                        where tbl_F_Aglm.Type_tbl_F=N'tbl_BB' and ID_tbl_F=" + Convert.ToInt64(dgVKharid["ID_tbl_F_Kh_dgVKharid", i].Value).ToString() + " and tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per goods line on the tbl_BB return. For these rows
                                // the import grid's ID_tbl_F_Kh_dgVKharid column is matched
                                // against tbl_BB ids.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {
                                    // Reset for each line, then set from the invoice row's tick.
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    if (dgVKharid["PanjDarsad_dgVKharid", i].Value != null && dgVKharid["PanjDarsad_dgVKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgVKharid["PanjDarsad_dgVKharid", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Darayi_Kala plus one: a stored 3 is sent as 4, and a blank
                                    // value throws.
                                    send_Info_To_Darayi_Class._KalaType = int.Parse(dtSearch.Rows[k]["Darayi_Kala"].ToString()) + 1;
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["Name_Kala"].ToString();
                                    send_Info_To_Darayi_Class._KalaCode = int.Parse(dtSearch.Rows[k]["Code_Kala"].ToString());
                                    // Marked as a return with _BargashtType true.
                                    send_Info_To_Darayi_Class._BargashtType = true;
                                    // For example, 80000 × 2 is sent as "160000".
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["Fi_Bed_Haz"].ToString()) * double.Parse(dtSearch.Rows[k]["Tedad"].ToString())).ToString();
                                    // M_AV_Radf_K is printed again through double, so a stored
                                    // 18000 goes out as "18000" for the return line.
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = double.Parse(dtSearch.Rows[k]["M_AV_Radf_K"].ToString()).ToString();
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    send_Info_To_Darayi_Class._TakhfifPrice = double.Parse(dtSearch.Rows[k]["M_T_Radf_K"].ToString()).ToString();
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    // Import returns stay in the seller fields. The type is 1
                                    // unless the grid party type is exactly حقوقی.
                                    send_Info_To_Darayi_Class._HCForoushandeTypeCode = 1;
                                    if (dgVKharid["Type_TarafHesab_dgVKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCForoushandeTypeCode = 2;
                                    send_Info_To_Darayi_Class._ForoushandePostCode = dgVKharid["CodePosti_Home_TarafHesab_dgVKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandePerCityCode = "";
                                    // Plain phone column name, because the import return query
                                    // selects it without an alias.
                                    send_Info_To_Darayi_Class._ForoushandeTell = dtSearch.Rows[k]["ChelPhone_TarafHesab"].ToString();
                                    send_Info_To_Darayi_Class._ForoushandeAddress = dgVKharid["Address_Home_TarafHesab_dgVKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeName = dgVKharid["Name_TarafHesab_dgVKharid", i].Value.ToString();
                                    if (dgVKharid["Type_TarafHesab_dgVKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._ForoushandeName = "";
                                    send_Info_To_Darayi_Class._ForoushandeLastNameSherkatName = dgVKharid["Name_TarafHesab_dgVKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeEconomicNO = dgVKharid["CodeEgtesad_TarafHesab_dgVKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeNationalCode = dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString();
                                    if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 7;
                                    // The province code is parsed from the import grid. The insert
                                    // choice further down parses the same cell again.
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgVKharid["Code_Ostan_dgVKharid", i].Value.ToString());
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgVKharid["Code_Shahrostan_dgVKharid", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_BB"].ToString();
                                    // Dte_BB is passed on as text, so the return's date appears
                                    // unchanged in both _FactorDate and _SanadDate.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Dte_BB"].ToString();
                                    // N_BB is parsed to long and must be all digits.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_BB"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Dte_BB"].ToString();
                                    // _IsSent is reset for each return line before the insert.
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // The province-code switch picks the detail routine, and a
                                    // parse failure ends the run.
                                    if (int.Parse(dgVKharid["Code_Ostan_dgVKharid", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                            #region برگشت خرید هزینه
                            else if (dgVKharid["Type_Kharid_dgVKharid", i].Value.ToString() == "Haz_Bargasht_Kharid")
                            {
                                // Cost returns within the import grid read tbl_BB with the
                                // tbl_TarafHesab_TaminKonande party filter.
                                dtSearch = Factor_class.select(@"select Dte_BB,N_BB,
	                                                        M_Haz_F,N_Hst_Haz_F,
							                                tbl_TarafHesab.Darayi_TaminKonande,tbl_TarafHesab.ChelPhone_TarafHesab as ChelPhone_TarafHesab_TaminKonande
                                                        from tbl_BB
                                                        inner join tbl_Haz_F on tbl_BB.ID_tbl_BB=tbl_Haz_F.ID_tbl_F
                                                        inner join tbl_TarafHesab on tbl_Haz_F.ID_tbl_TarafHesab_Haz=tbl_TarafHesab.ID_tbl_TarafHesab and tbl_Haz_F.Type_TarafHesab_Haz_E=N'tbl_TarafHesab_TaminKonande'
                                                        where tbl_Haz_F.Type_tbl_F=N'tbl_BB' and tbl_Haz_F.ID_tbl_F=" + Convert.ToInt64(dgVKharid["ID_tbl_F_Kh_dgVKharid", i].Value).ToString() + " and tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per cost line on the tbl_BB return that is booked
                                // against a TaminKonande party. Cost lines against other party
                                // types are not sent.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    if (dgVKharid["PanjDarsad_dgVKharid", i].Value != null && dgVKharid["PanjDarsad_dgVKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgVKharid["PanjDarsad_dgVKharid", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Fixed type 12 and code 0.
                                    send_Info_To_Darayi_Class._KalaType = 12;
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["N_Hst_Haz_F"].ToString();
                                    send_Info_To_Darayi_Class._KalaCode = 0;
                                    // False, as in every cost branch. This also clears a true left
                                    // by an import goods return handled before it.
                                    send_Info_To_Darayi_Class._BargashtType = false;
                                    // The return's cost amount goes out unchanged: a stored 75000
                                    // is sent as "75000", with no change of sign.
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["M_Haz_F"].ToString())).ToString();
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = "0";
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    send_Info_To_Darayi_Class._TakhfifPrice = "0";
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    send_Info_To_Darayi_Class._HCForoushandeTypeCode = 1;
                                    if (dgVKharid["Type_TarafHesab_dgVKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCForoushandeTypeCode = 2;
                                    send_Info_To_Darayi_Class._ForoushandePostCode = dgVKharid["CodePosti_Home_TarafHesab_dgVKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandePerCityCode = "";
                                    // Read under the alias from the query.
                                    send_Info_To_Darayi_Class._ForoushandeTell = dtSearch.Rows[k]["ChelPhone_TarafHesab_TaminKonande"].ToString();
                                    // Address and name follow the import grid row, while the phone
                                    // and kind code follow the cost line's party from the query.
                                    send_Info_To_Darayi_Class._ForoushandeAddress = dgVKharid["Address_Home_TarafHesab_dgVKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeName = dgVKharid["Name_TarafHesab_dgVKharid", i].Value.ToString();
                                    if (dgVKharid["Type_TarafHesab_dgVKharid", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._ForoushandeName = "";
                                    send_Info_To_Darayi_Class._ForoushandeLastNameSherkatName = dgVKharid["Name_TarafHesab_dgVKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeEconomicNO = dgVKharid["CodeEgtesad_TarafHesab_dgVKharid", i].Value.ToString();
                                    send_Info_To_Darayi_Class._ForoushandeNationalCode = dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString();
                                    if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_TaminKonande"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCForoushandeType1Code = 7;
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgVKharid["Code_Ostan_dgVKharid", i].Value.ToString());
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgVKharid["Code_Shahrostan_dgVKharid", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_BB"].ToString();
                                    // The return's Dte_BB is repeated as _FactorDate and
                                    // _SanadDate for every cost line.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Dte_BB"].ToString();
                                    // N_BB is parsed to long. A value with separators throws and
                                    // ends the run.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_BB"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Dte_BB"].ToString();
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // The same detail-routine switch as above.
                                    if (int.Parse(dgVKharid["Code_Ostan_dgVKharid", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Kharid_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                        }
                    }
                }
                #endregion

                #region تهیه خروجی فروش ها
                // Sales have their own header (Insert_Foroush), and their lines use the
                // Insert_Foroush_Detail routines instead of the purchase ones.
                if (this.dgDForosh.Rows.Count > 0)
                {
                    // The sales header gets the same _Code 1 as the two purchase-side headers. It
                    // is set again because the records written before it may have changed the
                    // shared holder.
                    send_Info_To_Darayi_Class._Code = 1;
                    // Zero-based index plus one, so the second season is sent as 2.
                    send_Info_To_Darayi_Class._HCFaslTypeCode = cmbFasl.SelectedIndex + 1;
                    // This is the third parse of txtYear. All three read the same trimmed text, so
                    // the headers agree. If both purchase grids were empty, this is where a bad
                    // year first throws.
                    send_Info_To_Darayi_Class._HCYearCode = int.Parse(txtYear.Text.Trim());
                    // _IsSent is cleared just before the sales header is inserted.
                    send_Info_To_Darayi_Class._IsSent = false;
                    // The sales header is written once, before any sales line, even when no sales
                    // row is ticked.
                    send_Info_To_Darayi_Class.Insert_Foroush(lblAccess_File.Text.Trim());

                    // The shared i field is reset for the sales grid.
                    for (i = 0; i < dgDForosh.Rows.Count; i++)
                    {
                        // The same tick rule: null or blank is skipped, and non-boolean text
                        // throws.
                        if (dgDForosh["Select_dgDForosh", i].Value != null && dgDForosh["Select_dgDForosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDForosh["Select_dgDForosh", i].Value.ToString()) == true)
                        {
                            #region صدور فاکتور
                            // Forosh_Dakheli opens the first of four separate if chains for a
                            // sales row. An unknown type string matches none of them, and the row
                            // is skipped without a message.
                            if (dgDForosh["Type_Forosh_dgDForosh", i].Value.ToString() == "Forosh_Dakheli")
                            {
                                // Sales read tbl_FF, with number N_F and date Dt_F. The buyer kind
                                // comes from Darayi_Kharidar, not Darayi_TaminKonande.
                                dtSearch = Factor_class.select(@"select Dt_F,N_F,
	                                                        Fi_Bed_Haz,Tedad,M_T_Radf_K,MA_Radf_K,AV_Radf_K,M_AV_Radf_K,M_KHLS,
	                                                        tbl_Kala.Darayi_Kala,Name_Kala,Code_Kala,
							                                tbl_TarafHesab.Darayi_Kharidar,tbl_TarafHesab.ChelPhone_TarafHesab
                                                    from tbl_FF
                                                    inner join tbl_TarafHesab on tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    inner join tbl_F_Aglm on tbl_FF.ID_tbl_FF=tbl_F_Aglm.ID_tbl_F
                                                    inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                    where tbl_F_Aglm.Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + Convert.ToInt64(dgDForosh["ID_tbl_FF_dgDForosh", i].Value).ToString() + " and tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per goods line of the sales invoice.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {

                                    // Reset per line before the tick is applied.
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    // A sales row's PanjDarsad works as on purchase rows. "True"
                                    // in any letter case sets _Sarjam, because Convert.ToBoolean
                                    // ignores case and surrounding spaces, while "1" or "yes"
                                    // throws FormatException.
                                    if (dgDForosh["PanjDarsad_dgDForosh", i].Value != null && dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Darayi_Kala plus one, so a stored 1 is sent as 2.
                                    send_Info_To_Darayi_Class._KalaType = int.Parse(dtSearch.Rows[k]["Darayi_Kala"].ToString()) + 1;
                                    // The goods name comes from tbl_Kala. A DBNull name gives an
                                    // empty string rather than an error.
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["Name_Kala"].ToString();
                                    // Code_Kala must fit in an int. A value of 2147483648 or more
                                    // throws OverflowException and stops the sales section partway
                                    // through, after the purchase and import sections have been
                                    // fully written.
                                    send_Info_To_Darayi_Class._KalaCode = int.Parse(dtSearch.Rows[k]["Code_Kala"].ToString());
                                    // Goods sales are sent as non-returns, which also clears a
                                    // true left on the shared holder by a return record.
                                    send_Info_To_Darayi_Class._BargashtType = false;
                                    // For example, 95000 × 4 is sent as "380000".
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["Fi_Bed_Haz"].ToString()) * double.Parse(dtSearch.Rows[k]["Tedad"].ToString())).ToString();
                                    // M_AV_Radf_K is printed again through double, so a stored
                                    // 34200 goes out as "34200". An empty column throws.
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = double.Parse(dtSearch.Rows[k]["M_AV_Radf_K"].ToString()).ToString();
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    send_Info_To_Darayi_Class._TakhfifPrice = double.Parse(dtSearch.Rows[k]["M_T_Radf_K"].ToString()).ToString();
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    // Sales fill the buyer group, _HCKharidarTypeCode and the
                                    // _Kharidar fields, instead of the seller group. No seller
                                    // field is assigned anywhere in the sales section.
                                    send_Info_To_Darayi_Class._HCKharidarTypeCode = 1;
                                    // The buyer type is 2 only for حقوقی, otherwise 1.
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCKharidarTypeCode = 2;
                                    // The buyer postcode is sent as grid text with leading zeros
                                    // kept and no length check.
                                    send_Info_To_Darayi_Class._KharidarPostCode = dgDForosh["CodePosti_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    // _KharidarPerCityCode is empty on every sales record, like
                                    // _ForoushandePerCityCode on the purchase side.
                                    send_Info_To_Darayi_Class._KharidarPerCityCode = "";
                                    // The buyer phone comes from the party row joined in the sales
                                    // query. The other buyer details come from the grid row.
                                    send_Info_To_Darayi_Class._KharidarTell = dtSearch.Rows[k]["ChelPhone_TarafHesab"].ToString();
                                    send_Info_To_Darayi_Class._KharidarAddress = dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    // For a حقوقی buyer the name goes only into
                                    // _KharidarLastNameSherkatName.
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._KharidarName = "";
                                    // The full grid name always goes to
                                    // _KharidarLastNameSherkatName, so a حقوقی buyer's name
                                    // appears only there.
                                    send_Info_To_Darayi_Class._KharidarLastNameSherkatName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarEconomicNO = dgDForosh["CodeEgtesad_TarafHesab_dgDForosh", i].Value.ToString();
                                    // The economic number and national code are copied as text. An
                                    // empty value is written empty without stopping the run.
                                    send_Info_To_Darayi_Class._KharidarNationalCode = dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString();
                                    // Buyer kind codes 1–4 are sent as 5–8. Any other value leaves
                                    // _HCKharidarType1Code as an earlier line set it.
                                    if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 7;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "4")  //صادر كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 8;
                                    // A non-numeric province or city code ends the run.
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString());
                                    // The city code is parsed on each line from the sales grid
                                    // row. A blank cell ends the run at this line.
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgDForosh["Code_Shahrostan_dgDForosh", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._ArzType = 0;
                                    // The same currency clearing as on the purchase side,
                                    // including _ArzType and all six ArzBarabari_ rates, so no
                                    // currency data reaches a sales record.
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._ArzBarabari_Price = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_TakhfifPrice = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_AvarezArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_SayerAvarez = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatMaksoore = 0;
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_F"].ToString();
                                    // Dt_F from tbl_FF is sent as stored text in both date fields.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Dt_F"].ToString();
                                    // N_F must be all digits for long.Parse.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_F"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Dt_F"].ToString();
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // Province code 0 sends the line to Insert_Foroush_Detail1,
                                    // and any other number to Insert_Foroush_Detail.
                                    if (int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                            #region صدور فاکتور هزینه
                            else if (dgDForosh["Type_Forosh_dgDForosh", i].Value.ToString() == "Haz_Forosh")
                            {
                                // Sales cost lines join the party through tbl_TarafHesab_Moshtary.
                                // Cost lines booked against any other party type are not returned.
                                dtSearch = Factor_class.select(@"select Dt_F,N_F,
	                                                            M_Haz_F,N_Hst_Haz_F,
							                                    tbl_TarafHesab.Darayi_Kharidar,tbl_TarafHesab.ChelPhone_TarafHesab
                                                            from tbl_FF
                                                            inner join tbl_Haz_F on tbl_FF.ID_tbl_FF=tbl_Haz_F.ID_tbl_F
                                                            inner join tbl_TarafHesab on tbl_Haz_F.ID_tbl_TarafHesab_Haz=tbl_TarafHesab.ID_tbl_TarafHesab and tbl_Haz_F.Type_TarafHesab_Haz_E=N'tbl_TarafHesab_Moshtary'
                                                            where tbl_Haz_F.Type_tbl_F=N'tbl_FF' and tbl_Haz_F.ID_tbl_F=" + Convert.ToInt64(dgDForosh["ID_tbl_FF_dgDForosh", i].Value).ToString() + " and tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per cost line of the sales invoice whose party type
                                // is tbl_TarafHesab_Moshtary. This query returns no cost lines
                                // that are booked against supplier-type parties on a sales
                                // invoice.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    // The tick is read from the sales grid row, so all cost lines
                                    // of one invoice share the same _Sarjam value.
                                    if (dgDForosh["PanjDarsad_dgDForosh", i].Value != null && dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Fixed type 12 and code 0, with no goods mapping.
                                    send_Info_To_Darayi_Class._KalaType = 12;
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["N_Hst_Haz_F"].ToString();
                                    // Code 0 together with type 12 means a sales cost line never
                                    // depends on tbl_Kala and never parses a goods code.
                                    send_Info_To_Darayi_Class._KalaCode = 0;
                                    send_Info_To_Darayi_Class._BargashtType = false;
                                    // One amount per cost line, with tax and discount sent as "0".
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["M_Haz_F"].ToString())).ToString();
                                    // Tax, levies, discount and remaining tax are fixed at "0",
                                    // "", "0", "0" and "0", in the order they are set here.
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = "0";
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    send_Info_To_Darayi_Class._TakhfifPrice = "0";
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    send_Info_To_Darayi_Class._HCKharidarTypeCode = 1;
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCKharidarTypeCode = 2;
                                    // Buyer details come from the sales grid row, even though the
                                    // cost line's party, joined in the query, may be a different
                                    // customer.
                                    send_Info_To_Darayi_Class._KharidarPostCode = dgDForosh["CodePosti_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarPerCityCode = "";
                                    // This query does not alias the phone column, so the plain
                                    // name is read.
                                    send_Info_To_Darayi_Class._KharidarTell = dtSearch.Rows[k]["ChelPhone_TarafHesab"].ToString();
                                    send_Info_To_Darayi_Class._KharidarAddress = dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._KharidarName = "";
                                    send_Info_To_Darayi_Class._KharidarLastNameSherkatName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarEconomicNO = dgDForosh["CodeEgtesad_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarNationalCode = dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString();
                                    // The kind code is that of the cost line's party: a stored 4
                                    // is sent as 8.
                                    if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 7;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "4")  //صادر كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 8;
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString());
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgDForosh["Code_Shahrostan_dgDForosh", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._ArzType = 0;
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._ArzBarabari_Price = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_TakhfifPrice = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_AvarezArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_SayerAvarez = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatMaksoore = 0;
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_F"].ToString();
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Dt_F"].ToString();
                                    // N_F is parsed to long for each cost line, and every cost
                                    // line of one invoice repeats the same number.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_F"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Dt_F"].ToString();
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // The same detail-routine switch for sales.
                                    if (int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                            #region برگشت صدور فاکتور
                            else if (dgDForosh["Type_Forosh_dgDForosh", i].Value.ToString() == "Bargasht_Forosh_Dakheli")
                            {
                                // Sales returns read tbl_FBB, with number N_FBB and date Dt_FBB.
                                dtSearch = Factor_class.select(@"select Dt_FBB,N_FBB,
	                                                            Fi_Bed_Haz,Tedad,M_T_Radf_K,MA_Radf_K,AV_Radf_K,M_AV_Radf_K,M_KHLS,
	                                                            tbl_Kala.Darayi_Kala,Name_Kala,Code_Kala,
							                                    tbl_TarafHesab.Darayi_Kharidar,tbl_TarafHesab.ChelPhone_TarafHesab
                                                        from tbl_FBB
                                                        inner join tbl_TarafHesab on tbl_FBB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                        inner join tbl_F_Aglm on tbl_FBB.ID_tbl_FBB=tbl_F_Aglm.ID_tbl_F
                                                        inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                        where tbl_F_Aglm.Type_tbl_F=N'tbl_FBB' and ID_tbl_F=" + Convert.ToInt64(dgDForosh["ID_tbl_FF_dgDForosh", i].Value).ToString() + " and tbl_FBB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per goods line on the tbl_FBB sales return. For these
                                // rows ID_tbl_FF_dgDForosh holds the tbl_FBB id.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    if (dgDForosh["PanjDarsad_dgDForosh", i].Value != null && dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Darayi_Kala plus one: a stored 0 is sent as 1.
                                    send_Info_To_Darayi_Class._KalaType = int.Parse(dtSearch.Rows[k]["Darayi_Kala"].ToString()) + 1;
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["Name_Kala"].ToString();
                                    // A blank or non-numeric Code_Kala on a returned line throws
                                    // and ends the run.
                                    send_Info_To_Darayi_Class._KalaCode = int.Parse(dtSearch.Rows[k]["Code_Kala"].ToString());
                                    // Marked as a return. The stored amounts are sent unchanged.
                                    send_Info_To_Darayi_Class._BargashtType = true;
                                    // For example, 30000 × 6 is sent as "180000".
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["Fi_Bed_Haz"].ToString()) * double.Parse(dtSearch.Rows[k]["Tedad"].ToString())).ToString();
                                    // M_AV_Radf_K goes through double, so a stored zero tax is
                                    // sent as "0", never as an empty string.
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = double.Parse(dtSearch.Rows[k]["M_AV_Radf_K"].ToString()).ToString();
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    send_Info_To_Darayi_Class._TakhfifPrice = double.Parse(dtSearch.Rows[k]["M_T_Radf_K"].ToString()).ToString();
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    // Sales returns stay in the buyer fields. The type is reset to
                                    // 1 on each line before the حقوقی test.
                                    send_Info_To_Darayi_Class._HCKharidarTypeCode = 1;
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCKharidarTypeCode = 2;
                                    send_Info_To_Darayi_Class._KharidarPostCode = dgDForosh["CodePosti_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarPerCityCode = "";
                                    // This sales-return query does not alias the phone, so the
                                    // plain column name is read.
                                    send_Info_To_Darayi_Class._KharidarTell = dtSearch.Rows[k]["ChelPhone_TarafHesab"].ToString();
                                    send_Info_To_Darayi_Class._KharidarAddress = dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._KharidarName = "";
                                    send_Info_To_Darayi_Class._KharidarLastNameSherkatName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarEconomicNO = dgDForosh["CodeEgtesad_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarNationalCode = dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 7;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "4")  //صادر كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 8;
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString());
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgDForosh["Code_Shahrostan_dgDForosh", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._ArzType = 0;
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._ArzBarabari_Price = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_TakhfifPrice = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_AvarezArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_SayerAvarez = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatMaksoore = 0;
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_FBB"].ToString();
                                    // The return document's own number and date come from
                                    // tbl_FBB's N_FBB and Dt_FBB.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Dt_FBB"].ToString();
                                    // N_FBB must be all digits for long.Parse.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_FBB"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Dt_FBB"].ToString();
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // Province code 0 picks Insert_Foroush_Detail1.
                                    if (int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                            #region برگشت صدور فاکتور هزینه
                            else if (dgDForosh["Type_Forosh_dgDForosh", i].Value.ToString() == "Haz_Bargasht_Forosh")
                            {
                                // Cost returns on sales read tbl_FBB with the
                                // tbl_TarafHesab_Moshtary party filter.
                                dtSearch = Factor_class.select(@"select Dt_FBB,N_FBB,
	                                                            M_Haz_F,N_Hst_Haz_F,
							                                    tbl_TarafHesab.Darayi_Kharidar,tbl_TarafHesab.ChelPhone_TarafHesab
                                                            from tbl_FBB
                                                            inner join tbl_Haz_F on tbl_FBB.ID_tbl_FBB=tbl_Haz_F.ID_tbl_F
                                                            inner join tbl_TarafHesab on tbl_Haz_F.ID_tbl_TarafHesab_Haz=tbl_TarafHesab.ID_tbl_TarafHesab and tbl_Haz_F.Type_TarafHesab_Haz_E=N'tbl_TarafHesab_Moshtary'
                                                            where tbl_Haz_F.Type_tbl_F=N'tbl_FBB' and tbl_Haz_F.ID_tbl_F=" + Convert.ToInt64(dgDForosh["ID_tbl_F_Kh_dgDForosh", i].Value).ToString() + " and tbl_FBB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per cost line on the tbl_FBB return that is booked
                                // against a Moshtary party. Other cost lines on it are not sent.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    if (dgDForosh["PanjDarsad_dgDForosh", i].Value != null && dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Fixed type 12 and code 0.
                                    send_Info_To_Darayi_Class._KalaType = 12;
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["N_Hst_Haz_F"].ToString();
                                    send_Info_To_Darayi_Class._KalaCode = 0;
                                    // False, as in all cost branches. Among the sales branches,
                                    // only the goods and service return branches send true.
                                    send_Info_To_Darayi_Class._BargashtType = false;
                                    // The cost amount on its own: a stored 42000 goes out as
                                    // "42000".
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["M_Haz_F"].ToString())).ToString();
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = "0";
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    send_Info_To_Darayi_Class._TakhfifPrice = "0";
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    send_Info_To_Darayi_Class._HCKharidarTypeCode = 1;
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCKharidarTypeCode = 2;
                                    send_Info_To_Darayi_Class._KharidarPostCode = dgDForosh["CodePosti_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarPerCityCode = "";
                                    // Plain phone column name. Unlike the purchase cost queries,
                                    // this query does not alias it.
                                    send_Info_To_Darayi_Class._KharidarTell = dtSearch.Rows[k]["ChelPhone_TarafHesab"].ToString();
                                    send_Info_To_Darayi_Class._KharidarAddress = dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._KharidarName = "";
                                    send_Info_To_Darayi_Class._KharidarLastNameSherkatName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarEconomicNO = dgDForosh["CodeEgtesad_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarNationalCode = dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 7;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "4")  //صادر كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 8;
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString());
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgDForosh["Code_Shahrostan_dgDForosh", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._ArzType = 0;
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._ArzBarabari_Price = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_TakhfifPrice = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_AvarezArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_SayerAvarez = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatMaksoore = 0;
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_FBB"].ToString();
                                    // Dt_FBB is passed as text to both date fields.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Dt_FBB"].ToString();
                                    // N_FBB is parsed to long, and digits with surrounding spaces
                                    // are accepted.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_FBB"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Dt_FBB"].ToString();
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // The same switch on province code.
                                    if (int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                            #region صدور فاکتور کارکرد
                            // This if starts a new chain instead of extending the else-if chain
                            // above. The type strings all differ, so a row still matches at most
                            // one branch across the chains, and a row already handled above is
                            // only tested again here.
                            if (dgDForosh["Type_Forosh_dgDForosh", i].Value.ToString() == "tbl_Z")
                            {
                                // tbl_Z invoices use the goods tables, with number N_Z and date
                                // Dt_Z.
                                dtSearch = Factor_class.select(@"select Dt_Z,N_Z,
	                                                            Fi_Bed_Haz,Tedad,M_T_Radf_K,MA_Radf_K,AV_Radf_K,M_AV_Radf_K,M_KHLS,
	                                                            tbl_Kala.Darayi_Kala,Name_Kala,Code_Kala,
							                                    tbl_TarafHesab.Darayi_Kharidar,tbl_TarafHesab.ChelPhone_TarafHesab
                                                        from tbl_Z
                                                        inner join tbl_TarafHesab on tbl_Z.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                        inner join tbl_F_Aglm on tbl_Z.ID_tbl_Z=tbl_F_Aglm.ID_tbl_F
                                                        inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                        where tbl_F_Aglm.Type_tbl_F=N'tbl_Z' and ID_tbl_F=" + Convert.ToInt64(dgDForosh["ID_tbl_FF_dgDForosh", i].Value).ToString() + " and tbl_Z.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per goods line on the tbl_Z invoice. The same
                                // ID_tbl_FF_dgDForosh column gives the tbl_Z id for these rows.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {

                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    if (dgDForosh["PanjDarsad_dgDForosh", i].Value != null && dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // The +1 shift on Darayi_Kala.
                                    send_Info_To_Darayi_Class._KalaType = int.Parse(dtSearch.Rows[k]["Darayi_Kala"].ToString()) + 1;
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["Name_Kala"].ToString();
                                    send_Info_To_Darayi_Class._KalaCode = int.Parse(dtSearch.Rows[k]["Code_Kala"].ToString());
                                    // tbl_Z lines are sent as non-returns.
                                    send_Info_To_Darayi_Class._BargashtType = false;
                                    // For example, 50000 × 8 is sent as "400000".
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["Fi_Bed_Haz"].ToString()) * double.Parse(dtSearch.Rows[k]["Tedad"].ToString())).ToString();
                                    // M_AV_Radf_K is normalized through double. This goods query
                                    // selects it, unlike the service queries.
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = double.Parse(dtSearch.Rows[k]["M_AV_Radf_K"].ToString()).ToString();
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    send_Info_To_Darayi_Class._TakhfifPrice = double.Parse(dtSearch.Rows[k]["M_T_Radf_K"].ToString()).ToString();
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    send_Info_To_Darayi_Class._HCKharidarTypeCode = 1;
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCKharidarTypeCode = 2;
                                    send_Info_To_Darayi_Class._KharidarPostCode = dgDForosh["CodePosti_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarPerCityCode = "";
                                    // Plain phone column name, matching this query's select list.
                                    send_Info_To_Darayi_Class._KharidarTell = dtSearch.Rows[k]["ChelPhone_TarafHesab"].ToString();
                                    send_Info_To_Darayi_Class._KharidarAddress = dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._KharidarName = "";
                                    send_Info_To_Darayi_Class._KharidarLastNameSherkatName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarEconomicNO = dgDForosh["CodeEgtesad_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarNationalCode = dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 7;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "4")  //صادر كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 8;
                                    // The province code is parsed from the sales grid row, and the
                                    // insert choice below parses it again.
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString());
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgDForosh["Code_Shahrostan_dgDForosh", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._ArzType = 0;
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._ArzBarabari_Price = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_TakhfifPrice = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_AvarezArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_SayerAvarez = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatMaksoore = 0;
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_Z"].ToString();
                                    // Dt_Z goes out as stored text for both dates.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Dt_Z"].ToString();
                                    // N_Z must be all digits.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_Z"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Dt_Z"].ToString();
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // Province code 0 picks Insert_Foroush_Detail1.
                                    if (int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                            #region صدور فاکتور هزینه کارکرد
                            else if (dgDForosh["Type_Forosh_dgDForosh", i].Value.ToString() == "Haz_Z")
                            {
                                // Cost lines of tbl_Z invoices, limited to tbl_TarafHesab_Moshtary
                                // parties.
                                dtSearch = Factor_class.select(@"select Dt_Z,N_Z,
	                                                            M_Haz_F,N_Hst_Haz_F,
							                                    tbl_TarafHesab.Darayi_Kharidar,tbl_TarafHesab.ChelPhone_TarafHesab
                                                            from tbl_Z
                                                            inner join tbl_Haz_F on tbl_Z.ID_tbl_Z=tbl_Haz_F.ID_tbl_F
                                                            inner join tbl_TarafHesab on tbl_Haz_F.ID_tbl_TarafHesab_Haz=tbl_TarafHesab.ID_tbl_TarafHesab and tbl_Haz_F.Type_TarafHesab_Haz_E=N'tbl_TarafHesab_Moshtary'
                                                            where tbl_Haz_F.Type_tbl_F=N'tbl_Z' and tbl_Haz_F.ID_tbl_F=" + Convert.ToInt64(dgDForosh["ID_tbl_FF_dgDForosh", i].Value).ToString() + " and tbl_Z.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per cost line on the tbl_Z invoice that is booked
                                // against a Moshtary party.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    if (dgDForosh["PanjDarsad_dgDForosh", i].Value != null && dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Fixed type 12 and code 0.
                                    send_Info_To_Darayi_Class._KalaType = 12;
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["N_Hst_Haz_F"].ToString();
                                    send_Info_To_Darayi_Class._KalaCode = 0;
                                    send_Info_To_Darayi_Class._BargashtType = false;
                                    // The cost amount on its own: a stored 90000 is sent as
                                    // "90000".
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["M_Haz_F"].ToString())).ToString();
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = "0";
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    send_Info_To_Darayi_Class._TakhfifPrice = "0";
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    send_Info_To_Darayi_Class._HCKharidarTypeCode = 1;
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCKharidarTypeCode = 2;
                                    send_Info_To_Darayi_Class._KharidarPostCode = dgDForosh["CodePosti_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarPerCityCode = "";
                                    // Plain phone column name, because the Haz_Z query selects it
                                    // without an alias.
                                    send_Info_To_Darayi_Class._KharidarTell = dtSearch.Rows[k]["ChelPhone_TarafHesab"].ToString();
                                    send_Info_To_Darayi_Class._KharidarAddress = dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._KharidarName = "";
                                    send_Info_To_Darayi_Class._KharidarLastNameSherkatName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarEconomicNO = dgDForosh["CodeEgtesad_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarNationalCode = dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 7;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "4")  //صادر كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 8;
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString());
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgDForosh["Code_Shahrostan_dgDForosh", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._ArzType = 0;
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._ArzBarabari_Price = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_TakhfifPrice = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_AvarezArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_SayerAvarez = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatMaksoore = 0;
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_Z"].ToString();
                                    // The parent invoice's Dt_Z is repeated for each cost line.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Dt_Z"].ToString();
                                    // N_Z is parsed to long for every cost line, and a number with
                                    // letters ends the run.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_Z"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Dt_Z"].ToString();
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // The same switch on province code.
                                    if (int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion
                            #region صدور فاکتور خدمت
                            // This also starts a fresh if chain. A row that matched an earlier
                            // branch is only tested against these type strings, which it cannot
                            // equal, so nothing is written twice.
                            if (dgDForosh["Type_Forosh_dgDForosh", i].Value.ToString() == "tbl_FF_KHed")
                            {
                                // Service invoices read tbl_FF_KHed, with lines in tbl_F_Aglm_Khed
                                // and records in tbl_Khedmat. The query selects MA_Radf_K and
                                // AV_Radf_K but not M_AV_Radf_K.
                                dtSearch = Factor_class.select(@"select Dt_FF_KHed,N_FF_KHed,
	                                                            Fi_Bed_Haz,Tedad,M_T_Radf_K,MA_Radf_K,AV_Radf_K,M_KHLS,
	                                                            tbl_Khedmat.Darayi_Khedmat,Name_Khedmat,Cde_Khedmat,
							                                    tbl_TarafHesab.Darayi_Kharidar,tbl_TarafHesab.ChelPhone_TarafHesab
                                                        from tbl_FF_KHed
                                                        inner join tbl_TarafHesab on tbl_FF_KHed.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                        inner join tbl_F_Aglm_Khed on tbl_FF_KHed.ID_tbl_FF_KHed=tbl_F_Aglm_Khed.ID_tbl_F
                                                        inner join tbl_Khedmat on tbl_F_Aglm_Khed.ID_tbl_Khedmat=tbl_Khedmat.ID_tbl_Khedmat
                                                        where tbl_F_Aglm_Khed.Type_tbl_F=N'tbl_FF_KHed' and ID_tbl_F=" + Convert.ToInt64(dgDForosh["ID_tbl_FF_dgDForosh", i].Value).ToString() + " and tbl_FF_KHed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per service line from tbl_F_Aglm_Khed typed
                                // tbl_FF_KHed, with the service records in tbl_Khedmat rather than
                                // tbl_Kala.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {

                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    if (dgDForosh["PanjDarsad_dgDForosh", i].Value != null && dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Darayi_Khedmat is shifted up by one like Darayi_Kala.
                                    // Cde_Khedmat must be numeric for int.Parse.
                                    send_Info_To_Darayi_Class._KalaType = int.Parse(dtSearch.Rows[k]["Darayi_Khedmat"].ToString()) + 1;
                                    // Name_Khedmat fills the same name field that goods use, so
                                    // goods and service records share one layout.
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["Name_Khedmat"].ToString();
                                    send_Info_To_Darayi_Class._KalaCode = int.Parse(dtSearch.Rows[k]["Cde_Khedmat"].ToString());
                                    // A service sale is not a return, so the flag is false.
                                    send_Info_To_Darayi_Class._BargashtType = false;
                                    // For example, 2000000 × 1 is sent as "2000000".
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["Fi_Bed_Haz"].ToString()) * double.Parse(dtSearch.Rows[k]["Tedad"].ToString())).ToString();
                                    // The service query does not select M_AV_Radf_K, so the tax is
                                    // built from its two parts, MA_Radf_K + AV_Radf_K. For
                                    // example, 60000 + 30000 is sent as "90000". Reading
                                    // M_AV_Radf_K here would throw, because the column is not in
                                    // this result.
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = (double.Parse(dtSearch.Rows[k]["MA_Radf_K"].ToString()) + double.Parse(dtSearch.Rows[k]["AV_Radf_K"].ToString())).ToString();
                                    // Even with the tax built from its two parts,
                                    // _AvarezArzeshAfzoodeh stays empty here, as in every branch.
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    // The service query does select the discount M_T_Radf_K, so it
                                    // is read the same way as for goods.
                                    send_Info_To_Darayi_Class._TakhfifPrice = double.Parse(dtSearch.Rows[k]["M_T_Radf_K"].ToString()).ToString();
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    send_Info_To_Darayi_Class._HCKharidarTypeCode = 1;
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCKharidarTypeCode = 2;
                                    send_Info_To_Darayi_Class._KharidarPostCode = dgDForosh["CodePosti_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarPerCityCode = "";
                                    // Plain phone column name, because the service query does not
                                    // alias it.
                                    send_Info_To_Darayi_Class._KharidarTell = dtSearch.Rows[k]["ChelPhone_TarafHesab"].ToString();
                                    send_Info_To_Darayi_Class._KharidarAddress = dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._KharidarName = "";
                                    send_Info_To_Darayi_Class._KharidarLastNameSherkatName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarEconomicNO = dgDForosh["CodeEgtesad_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarNationalCode = dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 7;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "4")  //صادر كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 8;
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString());
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgDForosh["Code_Shahrostan_dgDForosh", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._ArzType = 0;
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._ArzBarabari_Price = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_TakhfifPrice = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_AvarezArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_SayerAvarez = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatMaksoore = 0;
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_FF_KHed"].ToString();
                                    // Dt_FF_KHed is passed as text to both date fields.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Dt_FF_KHed"].ToString();
                                    // N_FF_KHed must be all digits.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_FF_KHed"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Dt_FF_KHed"].ToString();
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // Province code 0 picks Insert_Foroush_Detail1.
                                    if (int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                            #region صدور فاکتور هزینه خدمت
                            else if (dgDForosh["Type_Forosh_dgDForosh", i].Value.ToString() == "Haz_FF_KHed")
                            {
                                // Service cost lines, limited to tbl_TarafHesab_Moshtary parties.
                                dtSearch = Factor_class.select(@"select Dt_FF_KHed,N_FF_KHed,
	                                                              M_Haz_F,N_Hst_Haz_F,
							                                      tbl_TarafHesab.Darayi_Kharidar,tbl_TarafHesab.ChelPhone_TarafHesab
                                                                from tbl_FF_KHed
                                                                inner join tbl_Haz_F on tbl_FF_KHed.ID_tbl_FF_KHed=tbl_Haz_F.ID_tbl_F
                                                                inner join tbl_TarafHesab on tbl_Haz_F.ID_tbl_TarafHesab_Haz=tbl_TarafHesab.ID_tbl_TarafHesab and tbl_Haz_F.Type_TarafHesab_Haz_E=N'tbl_TarafHesab_Moshtary'
                                                                where tbl_Haz_F.Type_tbl_F=N'tbl_FF_KHed' and tbl_Haz_F.ID_tbl_F=" + Convert.ToInt64(dgDForosh["ID_tbl_FF_dgDForosh", i].Value).ToString() + " and tbl_FF_KHed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per cost line on the service invoice that is booked
                                // against a Moshtary party.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    if (dgDForosh["PanjDarsad_dgDForosh", i].Value != null && dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Fixed type 12 and code 0.
                                    send_Info_To_Darayi_Class._KalaType = 12;
                                    // The cost description becomes the name, with code 0 and type
                                    // 12, as for every cost line.
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["N_Hst_Haz_F"].ToString();
                                    send_Info_To_Darayi_Class._KalaCode = 0;
                                    send_Info_To_Darayi_Class._BargashtType = false;
                                    // M_Haz_F on its own: a stored 120000 goes out as "120000".
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["M_Haz_F"].ToString())).ToString();
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = "0";
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    send_Info_To_Darayi_Class._TakhfifPrice = "0";
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    send_Info_To_Darayi_Class._HCKharidarTypeCode = 1;
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCKharidarTypeCode = 2;
                                    send_Info_To_Darayi_Class._KharidarPostCode = dgDForosh["CodePosti_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarPerCityCode = "";
                                    // Plain phone column name in this query.
                                    send_Info_To_Darayi_Class._KharidarTell = dtSearch.Rows[k]["ChelPhone_TarafHesab"].ToString();
                                    send_Info_To_Darayi_Class._KharidarAddress = dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._KharidarName = "";
                                    send_Info_To_Darayi_Class._KharidarLastNameSherkatName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarEconomicNO = dgDForosh["CodeEgtesad_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarNationalCode = dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 7;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "4")  //صادر كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 8;
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString());
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgDForosh["Code_Shahrostan_dgDForosh", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._ArzType = 0;
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._ArzBarabari_Price = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_TakhfifPrice = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_AvarezArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_SayerAvarez = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatMaksoore = 0;
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_FF_KHed"].ToString();
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Dt_FF_KHed"].ToString();
                                    // N_FF_KHed is parsed to long for each cost line.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_FF_KHed"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Dt_FF_KHed"].ToString();
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // The same switch on province code.
                                    if (int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                            #region برگشت خدمت
                            // Another fresh if chain. It is tested for every ticked sales row, but
                            // only rows typed tbl_FFB_KHed or Haz_FFB_KHed enter it.
                            if (dgDForosh["Type_Forosh_dgDForosh", i].Value.ToString() == "tbl_FFB_KHed")
                            {
                                // Service returns read tbl_FFB_KHed and, like services, select the
                                // two tax parts instead of M_AV_Radf_K.
                                dtSearch = Factor_class.select(@"select Dt_FFB_KHed,N_FFB_KHed,
	                                                            Fi_Bed_Haz,Tedad,M_T_Radf_K,MA_Radf_K,AV_Radf_K,M_KHLS,
	                                                            tbl_Khedmat.Darayi_Khedmat,Name_Khedmat,Cde_Khedmat,
							                                    tbl_TarafHesab.Darayi_Kharidar,tbl_TarafHesab.ChelPhone_TarafHesab
                                                        from tbl_FFB_KHed
                                                        inner join tbl_TarafHesab on tbl_FFB_KHed.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                        inner join tbl_F_Aglm_Khed on tbl_FFB_KHed.ID_tbl_FFB_KHed=tbl_F_Aglm_Khed.ID_tbl_F
                                                        inner join tbl_Khedmat on tbl_F_Aglm_Khed.ID_tbl_Khedmat=tbl_Khedmat.ID_tbl_Khedmat
                                                        where tbl_F_Aglm_Khed.Type_tbl_F=N'tbl_FFB_KHed' and ID_tbl_F=" + Convert.ToInt64(dgDForosh["ID_tbl_FF_dgDForosh", i].Value).ToString() + " and tbl_FFB_KHed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per service line on the tbl_FFB_KHed return.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    if (dgDForosh["PanjDarsad_dgDForosh", i].Value != null && dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Darayi_Khedmat plus one, as for services: a stored 1 is sent
                                    // as 2.
                                    send_Info_To_Darayi_Class._KalaType = int.Parse(dtSearch.Rows[k]["Darayi_Khedmat"].ToString()) + 1;
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["Name_Khedmat"].ToString();
                                    // Cde_Khedmat must be numeric: "70" gives 70, and a blank
                                    // throws.
                                    send_Info_To_Darayi_Class._KalaCode = int.Parse(dtSearch.Rows[k]["Cde_Khedmat"].ToString());
                                    // Service returns are marked with _BargashtType true, like
                                    // goods returns, and their amounts keep their stored sign.
                                    send_Info_To_Darayi_Class._BargashtType = true;
                                    // Unit price times quantity: 150000 × 2 goes out as "300000".
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["Fi_Bed_Haz"].ToString()) * double.Parse(dtSearch.Rows[k]["Tedad"].ToString())).ToString();
                                    // The tax is the sum of its two parts, as for services. For
                                    // example, 45000 + 15000 is sent as "60000".
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = (double.Parse(dtSearch.Rows[k]["MA_Radf_K"].ToString()) + double.Parse(dtSearch.Rows[k]["AV_Radf_K"].ToString())).ToString();
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    // The discount comes from M_T_Radf_K, which this return query
                                    // selects.
                                    send_Info_To_Darayi_Class._TakhfifPrice = double.Parse(dtSearch.Rows[k]["M_T_Radf_K"].ToString()).ToString();
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    send_Info_To_Darayi_Class._HCKharidarTypeCode = 1;
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCKharidarTypeCode = 2;
                                    send_Info_To_Darayi_Class._KharidarPostCode = dgDForosh["CodePosti_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarPerCityCode = "";
                                    // Plain phone column name, as the service-return query selects
                                    // it.
                                    send_Info_To_Darayi_Class._KharidarTell = dtSearch.Rows[k]["ChelPhone_TarafHesab"].ToString();
                                    send_Info_To_Darayi_Class._KharidarAddress = dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._KharidarName = "";
                                    send_Info_To_Darayi_Class._KharidarLastNameSherkatName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarEconomicNO = dgDForosh["CodeEgtesad_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarNationalCode = dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 7;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "4")  //صادر كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 8;
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString());
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgDForosh["Code_Shahrostan_dgDForosh", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._ArzType = 0;
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._ArzBarabari_Price = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_TakhfifPrice = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_AvarezArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_SayerAvarez = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatMaksoore = 0;
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_FFB_KHed"].ToString();
                                    // Dt_FFB_KHed is sent as stored text for both dates.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Dt_FFB_KHed"].ToString();
                                    // N_FFB_KHed must be all digits.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_FFB_KHed"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Dt_FFB_KHed"].ToString();
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // Province code 0 picks Insert_Foroush_Detail1.
                                    if (int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                            #region برگشت هزینه خدمت
                            else if (dgDForosh["Type_Forosh_dgDForosh", i].Value.ToString() == "Haz_FFB_KHed")
                            {
                                // This query aliases the phone column as
                                // ChelPhone_TarafHesab_TaminKonande although the party is a buyer.
                                // The read below depends on that alias.
                                dtSearch = Factor_class.select(@"select Dt_FFB_KHed,N_FFB_KHed,
	                                                                M_Haz_F,N_Hst_Haz_F,
							                                        tbl_TarafHesab.Darayi_Kharidar,tbl_TarafHesab.ChelPhone_TarafHesab as ChelPhone_TarafHesab_TaminKonande
                                                                from tbl_FFB_KHed
                                                                inner join tbl_Haz_F on tbl_FFB_KHed.ID_tbl_FFB_KHed=tbl_Haz_F.ID_tbl_F
                                                                inner join tbl_TarafHesab on tbl_Haz_F.ID_tbl_TarafHesab_Haz=tbl_TarafHesab.ID_tbl_TarafHesab and tbl_Haz_F.Type_TarafHesab_Haz_E=N'tbl_TarafHesab_Moshtary'
                                                                where tbl_Haz_F.Type_tbl_F=N'tbl_FFB_KHed' and tbl_Haz_F.ID_tbl_F=" + Convert.ToInt64(dgDForosh["ID_tbl_FF_dgDForosh", i].Value).ToString() + " and tbl_FFB_KHed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // One record per cost line on the service return that is booked
                                // against a Moshtary party.
                                for (int k = 0; k < dtSearch.Rows.Count; k++)
                                {
                                    send_Info_To_Darayi_Class._Sarjam = false;
                                    if (dgDForosh["PanjDarsad_dgDForosh", i].Value != null && dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString()) == true)
                                    {
                                        send_Info_To_Darayi_Class._Sarjam = true;
                                    }

                                    send_Info_To_Darayi_Class._IsHagholAmalKari = false;
                                    // Fixed type 12 and code 0.
                                    send_Info_To_Darayi_Class._KalaType = 12;
                                    send_Info_To_Darayi_Class._KalaKhadamatName = dtSearch.Rows[k]["N_Hst_Haz_F"].ToString();
                                    send_Info_To_Darayi_Class._KalaCode = 0;
                                    // False, as in every cost branch.
                                    send_Info_To_Darayi_Class._BargashtType = false;
                                    // The cost amount on its own: a stored 64000 is sent as
                                    // "64000".
                                    send_Info_To_Darayi_Class._Price = (double.Parse(dtSearch.Rows[k]["M_Haz_F"].ToString())).ToString();
                                    send_Info_To_Darayi_Class._MaliatArzeshAfzoodeh = "0";
                                    send_Info_To_Darayi_Class._AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._SayerAvarez = "0";
                                    send_Info_To_Darayi_Class._TakhfifPrice = "0";
                                    send_Info_To_Darayi_Class._MaliatMaksoore = "0";
                                    // The buyer type is reset to 1 on each line before the حقوقی
                                    // test.
                                    send_Info_To_Darayi_Class._HCKharidarTypeCode = 1;
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._HCKharidarTypeCode = 2;
                                    send_Info_To_Darayi_Class._KharidarPostCode = dgDForosh["CodePosti_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarPerCityCode = "";
                                    // This read must use the alias from the query above, not the
                                    // plain column name the other sales branches use.
                                    send_Info_To_Darayi_Class._KharidarTell = dtSearch.Rows[k]["ChelPhone_TarafHesab_TaminKonande"].ToString();
                                    send_Info_To_Darayi_Class._KharidarAddress = dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی") send_Info_To_Darayi_Class._KharidarName = "";
                                    send_Info_To_Darayi_Class._KharidarLastNameSherkatName = dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarEconomicNO = dgDForosh["CodeEgtesad_TarafHesab_dgDForosh", i].Value.ToString();
                                    send_Info_To_Darayi_Class._KharidarNationalCode = dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString();
                                    // The kind code comes from Darayi_Kharidar of the cost line's
                                    // party: a stored 3 is sent as 7.
                                    if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "1")  //خود
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 5;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "2")  //نماينده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 6;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "3")  //وارد كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 7;
                                    else if (dtSearch.Rows[k]["Darayi_Kharidar"].ToString() == "4")  //صادر كننده
                                        send_Info_To_Darayi_Class._HCKharidarType1Code = 8;
                                    // The province is parsed here and again in the insert choice
                                    // below, and both read the same cell.
                                    send_Info_To_Darayi_Class._StateCode = int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString());
                                    send_Info_To_Darayi_Class._CityCode = int.Parse(dgDForosh["Code_Shahrostan_dgDForosh", i].Value.ToString());
                                    //
                                    send_Info_To_Darayi_Class._ArzType = 0;
                                    send_Info_To_Darayi_Class._Arz_Price = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_AvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._Arz_SayerAvarez = "";
                                    send_Info_To_Darayi_Class._Arz_TakhfifPrice = "";
                                    send_Info_To_Darayi_Class._Arz_MaliatMaksoore = "";
                                    send_Info_To_Darayi_Class._ArzBarabari_Price = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_TakhfifPrice = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_AvarezArzeshAfzoodeh = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_SayerAvarez = 0;
                                    send_Info_To_Darayi_Class._ArzBarabari_MaliatMaksoore = 0;
                                    send_Info_To_Darayi_Class._MoadelRialiPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiTakhfifPrice = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiAvarezArzeshAfzoodeh = "";
                                    send_Info_To_Darayi_Class._MoadelRialiSayerAvarez = "";
                                    send_Info_To_Darayi_Class._MoadelRialiMaliatMaksoore = "";
                                    //
                                    send_Info_To_Darayi_Class._FactorNo = dtSearch.Rows[k]["N_FFB_KHed"].ToString();
                                    // The return's Dt_FFB_KHed is repeated for every cost line.
                                    send_Info_To_Darayi_Class._FactorDate = dtSearch.Rows[k]["Dt_FFB_KHed"].ToString();
                                    // N_FFB_KHed is parsed to long, and text with letters throws.
                                    send_Info_To_Darayi_Class._SanadNO = long.Parse(dtSearch.Rows[k]["N_FFB_KHed"].ToString());
                                    send_Info_To_Darayi_Class._SanadDate = dtSearch.Rows[k]["Dt_FFB_KHed"].ToString();
                                    // _IsSent is reset before the last insert of each line.
                                    send_Info_To_Darayi_Class._IsSent = false;
                                    // The same switch on province code.
                                    if (int.Parse(dgDForosh["Code_Ostan_dgDForosh", i].Value.ToString()) == 0)//سرجمع
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail1(lblAccess_File.Text.Trim());
                                    else
                                        send_Info_To_Darayi_Class.Insert_Foroush_Detail(lblAccess_File.Text.Trim());
                                }
                            }
                            #endregion

                        }
                    }
                }
                #endregion

                //********************************************************************************************************************
                ClassLayer.Amaliyat_Paye.tbl_Log_Class log = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
                // The log is written only after all three sections finish without an exception. It
                // records the year text, the season text and the cmbControled_Factor text as
                // displayed, not the codes sent.
                log._Log_Description = "";
                // The description is built one line at a time, each ending with
                // Environment.NewLine, so it holds a title line followed by a year line, a season
                // line and an invoice-type line.
                log._Log_Description += "*تهیه دیسکت گزارشات فصلی خریدوفروش*" + Environment.NewLine;
                // The year is logged as the trimmed text-box value, not the parsed number. If all
                // three grids were empty, the year was never parsed, so any text, even
                // non-numeric, is logged.
                log._Log_Description += "سال : " + txtYear.Text.Trim() + Environment.NewLine;
                // cmbFasl.Text is the season as displayed, while the headers received
                // SelectedIndex + 1.
                log._Log_Description += "فصل : " + cmbFasl.Text + Environment.NewLine;
                // cmbControled_Factor is read only here in this method. It affects the log entry,
                // not what was sent.
                log._Log_Description += "نوع فاکتور : " + cmbControled_Factor.Text + Environment.NewLine;
                // _Form_Name identifies this form in the log. A new log object is created on each
                // run, so no earlier description carries over.
                log._Form_Name = "فرم تهیه گزارشات فصلی خریدوفروش";
                // If this insert throws, the catch reports an error even though every selected
                // line is already in the Access file.
                log.insert();
                //********************************************************************************************************************
                Cursor = Cursors.Default;
                // The success message is reached only after every section and the log insert have
                // completed.
                FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعات با موفقیت ارسال گردید", "ارسال اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception exp)
            {
                // Every exception from any step lands here. The cursor is restored and only
                // exp.Message is shown. Nothing written to the Access file earlier in this run is
                // undone in this method, so a retry after a mid-run failure starts from a file
                // that already holds part of the output.
                Cursor = Cursors.Default;
                // Only the exception text is shown. The section and row that failed are not
                // reported.
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
 
    }
}
