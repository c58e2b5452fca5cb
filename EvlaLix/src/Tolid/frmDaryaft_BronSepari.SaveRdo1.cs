/*
 * Saves one received record and its accounting entries in a single run: form and grid values go
 * into BronSepari_class, the header is inserted, and its new ID is read back by number and fiscal
 * year. For each grid row an Aglam_Factor_class line is inserted, with a running average price and
 * a running total. Next an S1 record gets a fresh number and a sequence ID, and the header is
 * updated to point at it. S2 lines follow: one debit per distinct warehouse, a credit to the party
 * from dtSetting_Hesab, and wage lines that depend on chkHaz_Shekan. Attachments and a log entry
 * come last, then the commit, with the form fields dtSearch, i, ID_tbl_DS_Tld1, Variable_ID_tbl_S1
 * and Mablagh_Bahaye_Tamam_Shode carrying state between the steps.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_BronSepari : Form
    {
        /// <summary>
        /// Every data step either returns true or throws, so the first failure skips all later
        /// inserts and lands in the catch. The commit is reached only when every earlier insert and
        /// lookup has succeeded, and parse errors on form text end up in the same catch.
        /// </summary>
        private void SaveRdo1()
        {
            try
            {
                // Calls the grid's end-edit handler directly, with null sender and args, before
                // any value is read from the form or grid.
                dg_CellEndEdit(null, null);

                #region تکمیل پارامترهای دریافت برون سپاری

                // long.Parse on trimmed text throws FormatException for an empty or non-numeric
                // box, which the catch shows as a message.
                BronSepari_class._Number_DS_Tld =
                    long.Parse(txtNumber_DS_Tld.Text.Trim());

                BronSepari_class._ID_tbl_BS_Tld =
                    long.Parse(txtID_tbl_BS_Tld.Text.Trim());

                // Both radio states are stored, and the two blocks below pick which product fields
                // are filled; if neither radio is checked, the four product fields keep whatever
                // values they already held.
                BronSepari_class._rdo1 = rdo1.Checked;
                BronSepari_class._rdo2 = rdo2.Checked;

                // With rdo1 the product, warehouse, quantity and _Mbg_Dstm1 are sent as zero.
                if (rdo1.Checked)
                {
                    BronSepari_class._ID_tbl_Kala_Product = 0;
                    BronSepari_class._ID_tbl_Anbar_Product = 0;
                    BronSepari_class._Tedad_DS_Tld = 0;

                    BronSepari_class._Mbg_Dstm1 = 0;
                }
                // With rdo2 these come from the form; a null SelectedValue on cmbAnbar_Product
                // throws NullReferenceException before the insert.
                if (rdo2.Checked)
                {
                    BronSepari_class._ID_tbl_Kala_Product =
                        long.Parse(txtID_tbl_Kala_Product.Text);

                    BronSepari_class._ID_tbl_Anbar_Product =
                        long.Parse(cmbAnbar_Product.SelectedValue.ToString());

                    BronSepari_class._Tedad_DS_Tld =
                        double.Parse(txtTedad_DS_Tld.Text);

                    // _Mbg_Dstm1 is read from txtMbg_Dstm2 with thousands commas removed, so
                    // "1,250,000" parses as 1250000.
                    BronSepari_class._Mbg_Dstm1 =
                        double.Parse(txtMbg_Dstm2.Text.Trim()
                                 .Replace(",", ""));
                }



                // Wage amount with commas stripped; the same text is parsed again later for the
                // party credit and for the wage lines.
                BronSepari_class._Mbg_Dstm =
                    double.Parse(txtMbg_Dstm.Text.Trim()
                                 .Replace(",", ""));

                BronSepari_class._ID_tbl_TarafHesab =
                    long.Parse(txtID_tbl_TarafHesab.Text);

                // Inserted as 0 because the S1 record does not exist yet; it is filled in by the
                // update after the S1 insert.
                BronSepari_class._ID_tbl_S1 = 0;

                BronSepari_class._Dt_DS_Tld = txtDt_DS_Tld.Text.Trim();
                BronSepari_class._Dc_DS_Tld = txtDc_DS_Tld.Text.Trim();

                BronSepari_class._Haz_Shekan = chkHaz_Shekan.Checked;

                // Creation date comes from tarikh_shamsi.miladi_to_shamsi of the current time, and
                // the time uses the 24-hour HH:mm:ss pattern, e.g. 14:05:09.
                BronSepari_class._Dt_C_DS_Tld = tarikh_shamsi.miladi_to_shamsi
                       (DateTime.Now);

                BronSepari_class._Tm_C_DS_Tld = DateTime.Now.ToString("HH:mm:ss");

                // User ID is taken from the first row of GlobalVars.dtPermissionUser; an empty
                // table throws IndexOutOfRangeException.
                BronSepari_class._ID_tbl_Users = int.Parse
                    (GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());



                #region بار ثبت شود را به بار ثبت دریافت برون سپاری اضافه نمی کنیم چون بصورت خودکار اضافه می شوند

                // Debit-side wage account fields are set only when the first row of dgBed_Haz_Dstm
                // has a non-blank code; a null cell Value throws before the comparison.
                if (dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", 0].Value.ToString().Trim() != "")
                {
                    BronSepari_class._Cd_Moen_Bed_Haz_Dstm =
                        dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", 0].Value.ToString();

                    BronSepari_class._Cd_Tafsl_Bed_Haz_Dstm =
                        dgBed_Haz_Dstm["Cd_Tafsl_Bed_Haz_Dstm", 0].Value.ToString();

                    // Single quotes in the code are doubled inside the N'...' literal, so a code
                    // like AB'1 is sent as AB''1; Rows[0] below throws if no matching row exists.
                    dtSearch = BronSepari_class.select_Taransaction
                    (@"select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where " +
                        "Code_Hesab_Sarfasl=N'" +
                        dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", 0].Value
                        .ToString().Trim().Replace("'", "''") + @"'");

                    // Convert.ToBoolean accepts "True"/"False" text. When the account is not
                    // Tafsir_Pazir, the detail code is cleared and the line points at the
                    // tbl_Sarfasl row itself. Otherwise the table name and ID are taken from the
                    // grid.
                    if (!Convert.ToBoolean
                               (dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        BronSepari_class._Cd_Tafsl_Bed_Haz_Dstm = "";

                        BronSepari_class._Name_tbl_Hesab_Bed_Haz_Dstm =
                            "tbl_Sarfasl";

                        BronSepari_class._ID_tbl_Hesab_Bed_Haz_Dstm =
                             long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"]
                                    .ToString());
                    }
                    else
                    {
                        // The grid must hold a numeric ID_tbl_Hesab_Bed_Haz_Dstm here or
                        // long.Parse throws.
                        BronSepari_class._Name_tbl_Hesab_Bed_Haz_Dstm =
                            dgBed_Haz_Dstm["Name_tbl_Hesab_Bed_Haz_Dstm", 0]
                            .Value.ToString();

                        BronSepari_class._ID_tbl_Hesab_Bed_Haz_Dstm =
                            long.Parse(dgBed_Haz_Dstm["ID_tbl_Hesab_Bed_Haz_Dstm", 0]
                            .Value.ToString());
                    }

                }

                // Same lookup and branch as the debit side, applied to the credit-side grid
                // dgBes_Haz_Dstm.
                if (dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim() != "")
                {
                    BronSepari_class._Cd_Moen_Bes_Haz_Dstm =
                       dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString();

                    BronSepari_class._Cd_Tafsl_Bes_Haz_Dstm =
                        dgBes_Haz_Dstm["Cd_Tafsl_Bes_Haz_Dstm", 0].Value.ToString();

                    dtSearch = BronSepari_class.select_Taransaction
                             (@"select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where " +
                        "Code_Hesab_Sarfasl=N'" +
                        dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value
                        .ToString().Trim().Replace("'", "''") + @"'");

                    if (!Convert.ToBoolean(
                           dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        BronSepari_class._Cd_Tafsl_Bes_Haz_Dstm = "";

                        BronSepari_class._Name_tbl_Hesab_Bes_Haz_Dstm =
                            "tbl_Sarfasl";

                        BronSepari_class._ID_tbl_Hesab_Bes_Haz_Dstm =
                             long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"]
                                    .ToString());
                    }
                    else
                    {
                        BronSepari_class._Name_tbl_Hesab_Bes_Haz_Dstm =
                            dgBes_Haz_Dstm["Name_tbl_Hesab_Bes_Haz_Dstm", 0]
                            .Value.ToString();

                        BronSepari_class._ID_tbl_Hesab_Bes_Haz_Dstm =
                          long.Parse(dgBes_Haz_Dstm["ID_tbl_Hesab_Bes_Haz_Dstm", 0]
                          .Value.ToString());
                    }

                }

                #endregion


                #endregion

                #region درج دریافت برون سپاری

                // A false return is turned into an exception with no message, so the catch shows
                // the framework's default Exception text.
                if (!BronSepari_class.Insert_Taransaction())
                    throw new Exception();

                #endregion

                #region عطف مربوط به دریافت برون سپاری

                // Reads back the header just inserted, keyed by its number and the current fiscal
                // year; the long.Parse/ToString round trip normalises the text, so "0012" becomes
                // 12 in the query.
                dtSearch = BronSepari_class.select_Taransaction
                    (@"select ID_tbl_DS_Tld from tbl_DS_Tld where Number_DS_Tld=" +
                    long.Parse(txtNumber_DS_Tld.Text.Trim()).ToString() + @" and ID_tbl_SalMaly=" +
                    GlobalVars.Global_ID_tbl_SalMaly.ToString());

                // ID_tbl_DS_Tld1 links every line, S2 entry and attachment below to this header,
                // so it must be set before the row loop.
                ID_tbl_DS_Tld1 =
                    int.Parse(dtSearch.Rows[0]["ID_tbl_DS_Tld"].ToString());


                // Rows are processed in grid order; Tedad_Radif_Nahayi[i] is the row quantity and
                // must have at least as many items as dg has rows.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // Resets the grouping flag that the warehouse loop further down reads and
                    // sets, so every row starts as not yet summed.
                    dg["Mogayese_Shode_Ast", i].Value = "False";

                    Aglam_Factor_class._ID_tbl_Kala =
                        (long.Parse(dg["ID_tbl_Kala_Mavad", i].Value
                                    .ToString().Trim()));

                    Aglam_Factor_class._ID_tbl_Anbar =
                         int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value
                         .ToString().Trim());

                    Aglam_Factor_class._ID_tblVahede_Kala =
                        int.Parse(dg["ID_tblVahede_Kala", i].Value
                                  .ToString().Trim());

                    // Quantity comes from Tedad_Radif_Nahayi, not from a grid cell.
                    Aglam_Factor_class._Tedad =
                        Tedad_Radif_Nahayi[i];

                    // Of these zeros, _Fi_Bed_Haz, _Fi_Ba_Takh, _Fi_Ba_Haz and _M_KHLS are
                    // overwritten after the price calculation; the rest reach the insert as zero.
                    Aglam_Factor_class._Fi_Bed_Haz =
                        0;

                    Aglam_Factor_class._Fi_Ba_Takh =
                        0;

                    Aglam_Factor_class._Fi_Ba_Haz =
                            0;

                    Aglam_Factor_class._M_T_Radf_K =
                            0;

                    Aglam_Factor_class._D_T_Radf_K =
                            0;

                    Aglam_Factor_class._MA_Radf_K =
                            0;

                    Aglam_Factor_class._AV_Radf_K =
                            0;

                    Aglam_Factor_class._M_AV_Radf_K =
                            0;

                    // V_Asl and V_Fare cells must be numeric after trimming, or double.Parse
                    // throws.
                    Aglam_Factor_class._V_Asl =
                    double.Parse(dg["V_Asl", i].Value.ToString().Trim());

                    Aglam_Factor_class._V_Fare =
                        double.Parse(dg["V_Fare", i].Value.ToString().Trim()); ;

                    Aglam_Factor_class._M_KHLS = 0;

                    Aglam_Factor_class._Tedad_Sadere = 0;

                    Aglam_Factor_class._Tedad_Sadere = 0;

                    Aglam_Factor_class._Fi_Sadere = 0;

                    Aglam_Factor_class._Mablagh_Sadere = 0;

                    #region محاسبه مبلغ و تعدادی که در آخرین بهای کالا و فاکتور های خرید موقت باید محاسبه و اعمال شود

                    //جستجوی آخرین بهای کالاها
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.
                        Kala
                        ("Proc_Kala", "Select_Last_Bah_Kala",
                        GlobalVars.Global_ID_tbl_SalMaly,
                        long.Parse(dg["ID_tbl_Kala_Mavad", i].Value
                                 .ToString().Trim()), 0, "",
                        "frmDaryaft_BronSepari");

                    //جستجوی خرید موقت
                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala
                        ("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye",
                        GlobalVars.Global_ID_tbl_SalMaly,
                        long.Parse(dg["ID_tbl_Kala_Mavad", i].Value
                                 .ToString().Trim()), 0, "",
                        "frmDaryaft_BronSepari");
                    //در صورت خالی بودن
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        // Reached only when both lookups return no rows. The row's own quantity,
                        // its Fi price (commas stripped) and its Mablagh_Koll total are used
                        // unchanged. When the first lookup has rows it always wins over the
                        // second.
                        Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Nahayi[i];

                        Aglam_Factor_class._Mnd_Fi =
                            double.Parse(dg["Fi", i].Value.ToString()
                                         .Replace(",", ""));

                        Aglam_Factor_class._Mnd_Mablagh =
                            double.Parse(dg["Mablagh_Koll", i].Value
                            .ToString().Trim());
                    }

                    else
                    {
                        // Adds the row quantity to the earlier balance; e.g. 10 earlier units plus
                        // 5 gives 15.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Aglam_Factor_class._Mnd_Megdar =
                                double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) +
                                Tedad_Radif_Nahayi[i];


                            // New average = (previous balance amount + row total) / (previous
                            // quantity + row quantity), rounded to a whole unit. For example, a
                            // balance of 10 units worth 1,000,000, with a row total of 500,000 and
                            // quantity 5, gives 1,500,000 / 15 = 100,000. A zero denominator yields
                            // Infinity or NaN, not an exception.
                            Aglam_Factor_class._Mnd_Fi =
                                Math.Round(
                                (double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) +
                                double.Parse(dg["Mablagh_Koll", i].Value.ToString()
                                            .Replace(",", "")))
                                /
                                (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) +
                                (Tedad_Radif_Nahayi[i])));

                            // Total value is earlier amount plus row total, e.g. 1,000,000 +
                            // 500,000 = 1,500,000. Math.Round with no mode rounds halves to even,
                            // so 2.5 becomes 2.
                            Aglam_Factor_class._Mnd_Mablagh =
                               Math.Round(
                               double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"]
                               .ToString()) +
                               double.Parse(dg["Mablagh_Koll", i].Value.ToString()
                                            .Replace(",", "")));
                        }

                        else if (dtSearch1.Rows.Count > 0)
                        {
                            // Same averaging as above, but the earlier quantity comes from the
                            // Avl_Td_Kala column of the second lookup.
                            Aglam_Factor_class._Mnd_Megdar =
                                double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) +
                                Tedad_Radif_Nahayi[i];

                            Aglam_Factor_class._Mnd_Fi =
                                Math.Round(
                                (double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) +
                                double.Parse(dg["Mablagh_Koll", i].Value.ToString()
                                             .Replace(",", "")))
                            /
                                (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) +
                                (Tedad_Radif_Nahayi[i])));

                            Aglam_Factor_class._Mnd_Mablagh =
                               Math.Round(
                               double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"]
                               .ToString()) +
                               double.Parse(dg["Mablagh_Koll", i].Value.ToString()
                               .Replace(",", "")));

                        }


                    }

                    #endregion

                    // Overwrites the earlier zero with the grid's Fi1 price, commas removed.
                    Aglam_Factor_class._Fi_Bed_Haz =
                        double.Parse(dg["Fi1", i].Value.ToString().Replace(",", ""));

                    Aglam_Factor_class._Fi_Ba_Takh =
                        Aglam_Factor_class._Mnd_Fi;

                    Aglam_Factor_class._Fi_Ba_Haz =
                        Aglam_Factor_class._Mnd_Fi;

                    // Line value is the new average times the row quantity, e.g. 100,000 × 5 =
                    // 500,000, which is not rounded here.
                    Aglam_Factor_class._M_KHLS =
                        (Aglam_Factor_class._Mnd_Fi) *
                        (Tedad_Radif_Nahayi[i]);

                    // Adds onto whatever value the field already holds; this method does not reset
                    // it before the loop. The total later becomes the S1 amount and the party
                    // credit.
                    Mablagh_Bahaye_Tamam_Shode +=
                        double.Parse(dg["Mablagh_Koll", i].Value
                                     .ToString().Trim());


                    // Marks the line as belonging to the tbl_DS_Tld header inserted above.
                    Aglam_Factor_class._ID_tbl_F = ID_tbl_DS_Tld1;

                    Aglam_Factor_class._Type_tbl_F = "tbl_DS_Tld";

                    Aglam_Factor_class._Spnd_tbl_F = false;



                    // Each line is inserted before the next row is read, so a failure on row 3
                    // skips rows 4 onward.
                    if (!Aglam_Factor_class.Insert_Taransaction())
                        throw new Exception();

                    // Fetches the ID of the line just inserted for this header and year and writes
                    // it back into the row's ID_tbl_F_Aglm cell.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.
                         Factors("Proc_tbl_DS_Tld", "Last_ID_tbl_F_Aglm",
                         ID_tbl_DS_Tld1, GlobalVars.Global_ID_tbl_SalMaly,
                         "", "frmDaryaft_BronSepari");

                    dg["ID_tbl_F_Aglm", i].Value =
                        dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();



                }

                // Rounded once after summing, not per row, e.g. 1,200.4 + 300.4 = 1,500.8 becomes
                // 1,501.
                Mablagh_Bahaye_Tamam_Shode =
                    Math.Round(Mablagh_Bahaye_Tamam_Shode);

                #endregion

                #region عطف مربوط به دریافت برون سپاری

                long Number_S1 = 0;

                // Acts as a do-while: it takes the year's highest Number_S1 plus one and repeats
                // while a row with that number already exists.
                for (int Repate1 = 1; Repate1 == 1;)
                {
                    dtSearch = s1_class.select_Taransaction
                           (@"select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 " +
                           @"where ID_tbl_SalMaly=" +
                           GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    // A year with no S1 rows, or a null MAX, starts numbering at 2; otherwise 57
                    // becomes 58.
                    if (dtSearch.Rows.Count > 0 &&
                        dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                        Number_S1 =
                            long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    else
                        Number_S1 = 2;

                    dtSearch = s1_class.select_Taransaction
                             (@"select Number_S1 from tbl_S1 " +
                            @"where Number_S1=" + Number_S1.ToString() +
                            @" AND ID_tbl_SalMaly=" +
                            GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    if (dtSearch.Rows.Count > 0) Repate1 = 1;
                    else Repate1 = 0;
                }

                // The ID comes from a per-year SQL Server sequence; a value already present in
                // tbl_S1 for this year is discarded and the next one is drawn.
                int Repeat_S1 = 1;

                while (Repeat_S1 == 1)
                {
                    // For fiscal year ID 5 the sequence name is Seq_ID_tbl_S1_5.
                    string SeqName = @"Seq_ID_tbl_S1_" +
                        GlobalVars.Global_ID_tbl_SalMaly.ToString();

                    dtSearch = s1_class.select_Taransaction
                        (@"SELECT NEXT VALUE FOR " + SeqName + " AS Last_ID_tbl_S1");

                    if (dtSearch.Rows.Count > 0)
                    {
                        Variable_ID_tbl_S1 =
                            long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                        dtSearch = s1_class.select_Taransaction
                        (@"select ID_tbl_S1 from tbl_S1 " +
                        @" where ID_tbl_S1=" + Variable_ID_tbl_S1 +
                        @" AND ID_tbl_SalMaly="
                        + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                        // Zeroing Variable_ID_tbl_S1 before retrying means a failed check never
                        // leaves a used ID in the field.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Repeat_S1 = 1; Variable_ID_tbl_S1 = 0;
                        }
                        else Repeat_S1 = 0;
                    }
                    else
                    {
                        // Shown when the sequence query returns no row.
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                            ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);

                        // Leaves without reaching the commit or the catch; the finally block still
                        // closes con1.
                        return;
                    }


                }


                // Both allocated values must be in place before the insert, because the header
                // update and every S2 line reuse Variable_ID_tbl_S1.
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s1_class._Number_S1 = Number_S1;
                // The record date is the form's date text, while the creation date and time below
                // come from the clock.
                s1_class._Date_S1 = txtDt_DS_Tld.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                s1_class._Desc_S1 = " دریافت برون سپاری به شماره "
                                    + txtNumber_DS_Tld.Text + @" - طرفحساب "
                                    + cmbName_TarafHesab.Text;

                s1_class._Type_ES1 = "Sayer";
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Vazyat_S1 = "موقت";

                // The record total is the rounded running sum of row totals.
                s1_class._J_S1 = Mablagh_Bahaye_Tamam_Shode;

                s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");


                s1_class._ID_tbl_Users = int.Parse
                    (GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());


                // The S1 insert must come before the header update and the S2 lines, which all
                // refer to its ID.
                if (!s1_class.Insert_Taransaction()) throw new Exception();

                #region تنظیم کردن فیلد های مربوط به ارجاع به عطف فوق العاده در جدول دریافت برون سپاری

                #region قسمت ویرایش

                // Points the header at the new S1 record, replacing the 0 it was inserted with.
                BronSepari_class._ID_tbl_DS_Tld = ID_tbl_DS_Tld1;
                BronSepari_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                if (!BronSepari_class.Update_ID_tbl_S1_Taransaction())
                    throw new Exception();

                #endregion

                #endregion

                #region ثبت عطف مبالغ مربوط به کالای های دریافت بروی سپاری

                // Groups rows by warehouse: for each unflagged row, sums Mablagh_Koll over it and
                // every later row with the same warehouse and flags them. Rows already flagged add
                // nothing, so each warehouse gets one debit. For warehouses [3,7,3] with totals
                // [100,200,50]: row 0 gives 150, row 1 gives 200, row 2 gives 0 and is skipped.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    double Baha_Sum = 0;

                    // The inner loop starts at i, so row i flags itself on its first match and
                    // earlier rows are never rechecked.
                    for (int j = i; j < dg.Rows.Count; j++)
                    {
                        if (int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString())
                            ==
                            int.Parse
                            (dg["ID_tbl_Anbar_Mavad", j].Value.ToString()) &&

                            dg["Mogayese_Shode_Ast", j].Value.ToString() == "False")

                        {
                            dg["Mogayese_Shode_Ast", j].Value = "True";

                            Baha_Sum +=
                                double.Parse(dg["Mablagh_Koll", j].Value
                                            .ToString().Trim().Replace(",", ""));
                        }
                    }

                    // A warehouse whose summed total rounds to zero gets no debit line, even if
                    // its rows were unflagged.
                    if (Math.Round(Baha_Sum) != 0)
                    {

                        #region اطلاعات انبار خوانده شود

                        // Warehouse data is joined to its chart account by
                        // Code_Hesab_Sarfasl_Moein_Anbar; Rows[0] throws if the warehouse or the
                        // joined account is missing.
                        dtSearch = s1_class.select_Taransaction
                               (@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" +
                                int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString().Trim()).ToString());

                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                        s2_class._Name_HsMt_S2 =
                            dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 =
                            dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                        // The two shorter codes are prefixes of the account code, e.g. 110203
                        // gives 1102 and 11; a code shorter than four characters throws
                        // ArgumentOutOfRangeException.
                        s2_class._Code_HsKt_S2 =
                            dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 =
                            dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                        s2_class._ID_tbl_Self_Hesab_S2 =
                            long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());

                        #endregion

                        s2_class._Desc_S2 = @" دریافت برون سپاری به شماره " +
                           txtNumber_DS_Tld.Text + @" - طرفحساب " + cmbName_TarafHesab.Text;

                        // Debit is the rounded warehouse total and the credit is zero.
                        s2_class._Bedehkar_S2 = Math.Round(Baha_Sum);

                        s2_class._Bestankar_S2 = 0;



                        // s2_class is reused for every S2 line, and each line in this method sets
                        // this same field set before its insert.
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                        s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                        s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_DS_Tld1;

                        if (!s2_class.Insert_Taransaction()) throw new Exception();



                    }

                }

                #endregion


                #region ثبت عطف مبالغ طرفحساب

                //حساب طرفحساب //بستانکار یا بدهکار
                s2_class._Name_Hst_S2 =
                    dtSetting_Hesab.Rows[0]["Nam_Tafsl_BS_Tld"].ToString();

                // Party account data comes from the first row of dtSetting_Hesab, with the same 4-
                // and 2-character code prefixes as the warehouse lines.
                s2_class._Code_Hst_S2 =
                    dtSetting_Hesab.Rows[0]["Cd_Tafsl_BS_Tld"].ToString();

                s2_class._Name_HsMt_S2 =
                dtSetting_Hesab.Rows[0]["Nam_Moen_BS_Tld"].ToString();

                s2_class._Code_HsMt_S2 =
                    dtSetting_Hesab.Rows[0]["Cd_Moen_BS_Tld"].ToString();

                s2_class._Code_HsKt_S2 =
                   (dtSetting_Hesab.Rows[0]["Cd_Moen_BS_Tld"].ToString()).Substring(0, 4);

                s2_class._Code_HsGt_S2 =
                   (dtSetting_Hesab.Rows[0]["Cd_Moen_BS_Tld"].ToString()).Substring(0, 2);

                s2_class._Name_tbl_Self_Hesab_S2 =
                    dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_BS_Tld"].ToString();

                s2_class._ID_tbl_Self_Hesab_S2 =
                    long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BS_Tld"].ToString());

                s2_class._Desc_S2 = @" دریافت برون سپاری به شماره " +
                                     txtNumber_DS_Tld.Text + @" - طرفحساب " + cmbName_TarafHesab.Text;

                s2_class._Bedehkar_S2 = 0;

                // The two checks cover both checkbox states. Unchecked, the party is credited the
                // full total. Checked, the wage is subtracted here and credited on its own line
                // below, e.g. 1,000,000 − 200,000 = 800,000.
                if (!chkHaz_Shekan.Checked)
                    s2_class._Bestankar_S2 = Mablagh_Bahaye_Tamam_Shode;

                if (chkHaz_Shekan.Checked)
                    s2_class._Bestankar_S2 = Mablagh_Bahaye_Tamam_Shode -
                        double.Parse(txtMbg_Dstm.Text.Trim().Replace(",", ""));


                // Same S1 ID and header back-reference as the warehouse lines.
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;


                s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_DS_Tld1;

                // This party line is always inserted, even when the computed credit is zero.
                if (!s2_class.Insert_Taransaction()) throw new Exception();
                #endregion

                #region ثبت عطف هزینه دستمزد

                // Wage lines are written only for a positive wage; 0 or a negative amount skips
                // the whole block.
                if (double.Parse(txtMbg_Dstm.Text.Trim().Replace
                    (",", "")) > 0)
                {
                    // Unchecked: the wage is debited to the dgBed_Haz_Dstm account and credited to
                    // the party under the dgBes_Haz_Dstm account. This adds 200,000 on both sides
                    // for a 200,000 wage.
                    if (!chkHaz_Shekan.Checked)
                    {
                        //حساب هزینه دستمزد
                        s2_class._Name_Hst_S2 =
                            dgBed_Haz_Dstm["Nam_Tafsl_Bed_Haz_Dstm", 0].Value.ToString().Trim();

                        // Detail, account and prefix codes are trimmed copies of the first row of
                        // dgBed_Haz_Dstm.
                        s2_class._Code_Hst_S2 =
                            dgBed_Haz_Dstm["Cd_Tafsl_Bed_Haz_Dstm", 0].Value.ToString().Trim();

                        s2_class._Name_HsMt_S2 =
                        dgBed_Haz_Dstm["Nam_Moen_Bed_Haz_Dstm", 0].Value.ToString().Trim();

                        s2_class._Code_HsMt_S2 =
                            dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", 0].Value.ToString().Trim();

                        s2_class._Code_HsKt_S2 =
                            dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", 0].Value.ToString().Trim().Substring(0, 4);

                        s2_class._Code_HsGt_S2 =
                            dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", 0].Value.ToString().Trim().Substring(0, 2);

                        //در صورت تفصیلی بدون ماهیت بودن حساب در کاربرگ
                        //اطلاعات حساب کل در کنترل تفصیل ثبت می شود
                        //چون حساب کل فرق می کند این اطلاعات در اینجا هم باید
                        //جایگزین شود

                        dtSearch = s1_class.select_Taransaction
                                   (@"select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where " +
                                "Code_Hesab_Sarfasl=N'" +
                                dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", 0].Value
                                .ToString().Trim().Replace("'", "''") + @"'");

                        // When the account is not Tafsir_Pazir, both detail code and name are
                        // blanked and the line points at the tbl_Sarfasl row; otherwise it takes
                        // the table and ID from the grid.
                        if (!Convert.ToBoolean(
                            dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            s2_class._Code_Hst_S2 = "";

                            s2_class._Name_Hst_S2 = "";

                            s2_class._Name_tbl_Self_Hesab_S2 =
                                "tbl_Sarfasl";

                            s2_class._ID_tbl_Self_Hesab_S2 =
                                 long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"]
                                        .ToString());
                        }
                        else
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 =
                                dgBed_Haz_Dstm["Name_tbl_Hesab_Bed_Haz_Dstm", 0]
                                .Value.ToString();

                            s2_class._ID_tbl_Self_Hesab_S2 =
                                long.Parse(dgBed_Haz_Dstm["ID_tbl_Hesab_Bed_Haz_Dstm", 0]
                                .Value.ToString());
                        }

                        s2_class._Desc_S2 = @" دریافت برون سپاری به شماره " +
                                         txtNumber_DS_Tld.Text + @" - طرفحساب " + cmbName_TarafHesab.Text;

                        // Debit equals the parsed wage amount.
                        s2_class._Bedehkar_S2 =
                            double.Parse(txtMbg_Dstm.Text.Trim().Replace
                            (",", ""));

                        s2_class._Bestankar_S2 = 0;

                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                        s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                        s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_DS_Tld1;

                        if (!s2_class.Insert_Taransaction()) throw new Exception();

                        //حساب بس هزینه دستمزد
                        s2_class._Name_Hst_S2 = cmbName_TarafHesab.Text;

                        // The credit side uses the party's name and code from the form and the
                        // account codes from dgBes_Haz_Dstm.
                        s2_class._Code_Hst_S2 =
                          txtCode_TarafHesab.Text;

                        s2_class._Name_HsMt_S2 =
                        dgBes_Haz_Dstm["Nam_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim();

                        s2_class._Code_HsMt_S2 =
                            dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim();

                        s2_class._Code_HsKt_S2 =
                            dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim().Substring(0, 4);

                        s2_class._Code_HsGt_S2 =
                            dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim().Substring(0, 2);

                        // The line points at the party's own row through txtID_tbl_TarafHesab.
                        s2_class._Name_tbl_Self_Hesab_S2 =
                            "tbl_TarafHesab";

                        s2_class._ID_tbl_Self_Hesab_S2 =
                             long.Parse(txtID_tbl_TarafHesab.Text);


                        s2_class._Desc_S2 = @" دریافت برون سپاری به شماره " +
                                     txtNumber_DS_Tld.Text + @" - طرفحساب " + cmbName_TarafHesab.Text;

                        s2_class._Bedehkar_S2 = 0;

                        // Credit equals the same wage amount as the debit above, so the pair
                        // balances.
                        s2_class._Bestankar_S2 =
                            double.Parse(txtMbg_Dstm.Text.Trim().Replace
                            (",", ""));

                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                        s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                        s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_DS_Tld1;

                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }

                    // Checked: only the party wage credit is written. With a 1,000,000 total and a
                    // 200,000 wage, credits are 800,000 + 200,000, matching the 1,000,000 of
                    // warehouse debits.
                    if (chkHaz_Shekan.Checked)
                    {
                        //حساب طرفحساب
                        s2_class._Name_Hst_S2 = cmbName_TarafHesab.Text;

                        // Same party credit fields as the unchecked branch; there is no separate
                        // wage-expense debit in this case.
                        s2_class._Code_Hst_S2 =
                           txtCode_TarafHesab.Text;

                        s2_class._Name_HsMt_S2 =
                        dgBes_Haz_Dstm["Nam_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim();

                        s2_class._Code_HsMt_S2 =
                            dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim();

                        s2_class._Code_HsKt_S2 =
                            dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim().Substring(0, 4);

                        s2_class._Code_HsGt_S2 =
                            dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim().Substring(0, 2);

                        s2_class._Name_tbl_Self_Hesab_S2 =
                            "tbl_TarafHesab";

                        s2_class._ID_tbl_Self_Hesab_S2 =
                             long.Parse(txtID_tbl_TarafHesab.Text);

                        s2_class._Desc_S2 = @" دریافت برون سپاری به شماره " +
                                     txtNumber_DS_Tld.Text + @" - طرفحساب " + cmbName_TarafHesab.Text;

                        s2_class._Bedehkar_S2 = 0;

                        s2_class._Bestankar_S2 =
                            double.Parse(txtMbg_Dstm.Text.Trim().Replace
                            (",", ""));

                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                        s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                        s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_DS_Tld1;

                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                }

                #endregion

                #region درج پیوستهای فاکتور
                // When GlobalVars.dtPeyvast_Factors is null no attachments are saved; otherwise
                // each of its rows is stored against this header.
                int Tedad_Rows_Peyvast_F = 0;
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    Tedad_Rows_Peyvast_F =
                        GlobalVars.dtPeyvast_Factors.Rows.Count;

                    for (i = 0; i < Tedad_Rows_Peyvast_F; i++)
                    {
                        files_F_class._Desc_Files_F =
                            GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();

                        files_F_class._Extention_Files_F =
                            GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();

                        // The cast requires a byte array; a DBNull cell throws
                        // InvalidCastException.
                        files_F_class._Byte_Files_F =
                            (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];

                        // Attachments use the same header ID and table tag as the lines,
                        // tbl_DS_Tld.
                        files_F_class._ID_tbl_F = ID_tbl_DS_Tld1;

                        files_F_class._Type_tbl_F = "tbl_DS_Tld";

                        if (!files_F_class.insert_Taransaction())
                            throw new Exception();
                    }
                }
                #endregion

                #region ذخیره حرکت در جدول لاگ

                // The description is cleared first so text from an earlier save is not appended
                // to. Each field then goes on its own line.
                log_class._Log_Description = "";
                log_class._Log_Description += "*ثبت برون سپاری*" + Environment.NewLine;
                log_class._Log_Description += "نام طرفحساب : " + cmbName_TarafHesab.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "شماره ارسال: " + txtNumber_DS_Tld.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "تاریخ: " + txtDt_DS_Tld.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "دستمزد طرفحساب: " + txtMbg_Dstm.Text.Trim() + Environment.NewLine;
                log_class._Form_Name = "دریافت برون سپاری";

                // Logged with insert1, and a false return throws like the other inserts.
                if (!log_class.insert1()) throw new Exception();

                #endregion

                #endregion

                // Commits after every insert succeeded, then disposes and nulls the transaction.
                // Nulling it lets the catch skip rollback if a later step such as Load_Dt throws.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;

                // These buttons are enabled only after a successful commit.
                cmbtbl_BS_Tld.Enabled = true;
                btnDel.Enabled = true;
                btnSanad.Enabled = true;

                // Sets the Save_Final_Factor marker to "Is_Saved".
                Save_Final_Factor = "Is_Saved";

                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت برون سپاری با موفقیت ثبت گردید",
                                 "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information,
                                          MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // Load_Dt runs after the success message has been closed.
                Load_Dt();
            }


            catch (Exception ex)
            {
                // Any exception ends up here, including the message-less ones thrown after a false
                // insert result.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1,
                MessageBoxOptions.RightAlign);

                // Clears the two IDs this method assigned so they do not carry into a later call.
                ID_tbl_DS_Tld1 = 0;
                Variable_ID_tbl_S1 = 0;


                // Rolls back only if a transaction is still set, which is not the case once the
                // commit above has run.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every exit path, including success, exceptions and the early return
                // after a sequence failure.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
