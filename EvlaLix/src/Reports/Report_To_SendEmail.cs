/*
 * Builds one Crystal Reports document, chosen by the page key given to the constructor, exports it
 * as a PDF into a TempFile folder under the application's startup path, and returns that file's
 * full path, or an empty string on any failure. GetFileName_To_SendEmail loads the .rpt file and
 * binds the DataTable. It then fills formula fields from the two query strings and from the first
 * rows of GlobalVars.dtSettings and GlobalVars.dtCompany, partly through three private helpers.
 * The helpers and the main method share the single ReportDoc and the arr scratch array. The
 * document is closed and disposed at the end of every call.
 */
using ClassLayer;
using System;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace EvlaLix.Reports
{
    /// <summary>
    /// Holds the inputs for one export and the report document they are applied to; the only public
    /// entry point after construction is GetFileName_To_SendEmail.
    /// </summary>
    public class Report_To_SendEmail
    {
        /// <summary>
        /// Scratch array shared by the main method and Send_Mnd_TarafHesab_To_Report: it holds the
        /// '*' split of Query_Str2 and is later overwritten with the '@' split of Query_Str1.
        /// </summary>
        string[] arr;
        /// <summary>
        /// Rows bound to the report; the empty table created here is always replaced by the
        /// constructor argument, and several cases read dt.Rows[0], so those need at least one row.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Used only as the Title formula text in the Taraf_* cases.
        /// </summary>
        string Self_Query { get; set; } = "";
        /// <summary>
        /// Either an '@'-separated pair consumed by Send_Mnd_TarafHesab_To_Report, or the
        /// Name_Hesab text in the Gardesh cases; an empty string skips the pair handling.
        /// </summary>
        string Query_Str1 { get; set; } = "";
        /// <summary>
        /// Either a '*'-separated pair, split in most invoice-style cases, or a single text used
        /// whole (Pish_Factor, Sanad, DA, PA, Gardesh).
        /// </summary>
        string Query_Str2 { get; set; } = "";
        /// <summary>
        /// Key matched against the switch cases to pick the .rpt file and which formula fields get
        /// filled.
        /// </summary>
        string Call_From_Page { get; set; } = "";
        /// <summary>
        /// The one report document for this instance; every helper writes into its formula fields,
        /// and it is closed and disposed when GetFileName_To_SendEmail finishes.
        /// </summary>
        CrystalDecisions.CrystalReports.Engine.ReportDocument ReportDoc = new ReportDocument();
        /// <summary>
        /// Only stores the arguments; nothing is loaded or validated until GetFileName_To_SendEmail
        /// runs.
        /// </summary>
        public Report_To_SendEmail(DataTable dt1, string Self_Query1, string Query_Str11, string Query_Str22, string Call_From_Page1)
        {
            dt = dt1;
            Self_Query = Self_Query1;
            Query_Str1 = Query_Str11;
            Query_Str2 = Query_Str22;
            Call_From_Page = Call_From_Page1;
        }


        /// <summary>
        /// Loads and fills the report for Call_From_Page, then adds the shared footer fields and
        /// exports a uniquely named PDF. It returns the PDF's full path. Any exception, such as a
        /// missing formula field, a split without a separator or an empty settings table, is shown
        /// in a message box and turns the result into "".
        /// </summary>
        public string GetFileName_To_SendEmail()
        {
            // Only used after the switch, to produce the report date text when the date setting is
            // on.
            ShamsiDate Mdate = new ShamsiDate(); ;
            try
            {
                // A key that matches no case loads no report file, and the shared formula steps
                // after the switch then run on that unloaded document.
                switch (Call_From_Page)
                {
                    // Typical invoice-style case: pick the .rpt folder by setting, bind the rows,
                    // split Query_Str2 into two formula texts, then apply the three helper
                    // sections.
                    case "Factor_Kharid_A4":
                        // The direct (bool) cast requires the chkPrint_Farei column to hold a real
                        // boolean; a DBNull value throws an InvalidCastException, which ends in
                        // the catch. When the flag is true the file comes from the _Farei folder,
                        // otherwise from the plain folder.
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\Factor_Kharid_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Factor_Kharid_A4.rpt");
                        // SetDataSource must follow Load, because it binds the rows to whichever
                        // report was just loaded.
                        ReportDoc.SetDataSource(dt);

                        // Query_Str2 must contain at least one '*': for "A*B", arr[0] is "A" and
                        // arr[1] is "B". Without a '*' the array has one element and arr[1]
                        // throws.
                        arr = Query_Str2.Split('*');
                        // The surrounding single quotes make the value a string literal in the
                        // formula text, so "A" becomes the formula 'A'.
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";

                        // This call may overwrite arr with the '@' split of Query_Str1; that is
                        // harmless here only because arr[0] and arr[1] have already been read
                        // above.
                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    // Same steps as the A4 case; only the file name differs.
                    case "Factor_Kharid_A5":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\Factor_Kharid_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Factor_Kharid_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    // Same steps as the purchase invoice cases, with the return report files.
                    case "Bargasht_AZ_Kharid_A4":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\Bargasht_AZ_Kharid_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Bargasht_AZ_Kharid_A4.rpt");
                        ReportDoc.SetDataSource(dt);

                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    case "Bargasht_AZ_Kharid_A5":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\Bargasht_AZ_Kharid_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Bargasht_AZ_Kharid_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    // Transfer report: always loaded from the plain folder, with no setting check,
                    // no Query_Str2 use and no helper sections.
                    case "frmEntegal_Beyn_Anbar":
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\EAnbar.rpt");
                        ReportDoc.SetDataSource(dt);
                        break;
                    // These four cases read neither query string and skip
                    // Send_Mnd_TarafHesab_To_Report; they only add company details and the
                    // optional Majzi lines.
                    case "Am_A4":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\Am_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Am_A4.rpt");

                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    case "Am_A5":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\Am_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Am_A5.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    case "BAm_A4":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\BAm_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\BAm_A4.rpt");

                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    case "BAm_A5":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\BAm_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\BAm_A5.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    // Unlike the invoice cases, Query_Str2 is used whole here with no '*' split,
                    // so a value such as "A*B" would appear as the literal text A*B.
                    case "Pish_Factor_Forosh_A4":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh_Farei\Pish_Factor_Forosh_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Pish_Factor_Forosh_A4.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + Query_Str2 + "'";
                        // Reads dt.Rows[0], so dt needs at least one row and a Name_Bzy column. An
                        // empty value leaves the Name_Bzy formula as defined in the report;
                        // otherwise it becomes a fixed Persian label followed by the value.
                        if (dt.Rows[0]["Name_Bzy"].ToString() != "")
                            ReportDoc.DataDefinition.FormulaFields["Name_Bzy"].Text = "'بازاریاب :" + dt.Rows[0]["Name_Bzy"].ToString() + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    case "Pish_Factor_Forosh_A5":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh_Farei\Pish_Factor_Forosh_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Pish_Factor_Forosh_A5.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + Query_Str2 + "'";
                        if (dt.Rows[0]["Name_Bzy"].ToString() != "")
                            ReportDoc.DataDefinition.FormulaFields["Name_Bzy"].Text = "'بازاریاب :" + dt.Rows[0]["Name_Bzy"].ToString() + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    // Sales invoice: combines the '*' split of Query_Str2 with the optional
                    // Name_Bzy line before the helper sections.
                    case "Factor_Forosh_A4":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh_Farei\Factor_Forosh_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Factor_Forosh_A4.rpt");
                        ReportDoc.SetDataSource(dt);

                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";

                        if (dt.Rows[0]["Name_Bzy"].ToString() != "")
                            ReportDoc.DataDefinition.FormulaFields["Name_Bzy"].Text = "'بازاریاب :" + dt.Rows[0]["Name_Bzy"].ToString() + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    case "Factor_Forosh_A5":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh_Farei\Factor_Forosh_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Factor_Forosh_A5.rpt");
                        ReportDoc.SetDataSource(dt);
                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";
                        if (dt.Rows[0]["Name_Bzy"].ToString() != "")
                            ReportDoc.DataDefinition.FormulaFields["Name_Bzy"].Text = "'بازاریاب :" + dt.Rows[0]["Name_Bzy"].ToString() + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    // The key differs from the file name here, since both A4 and A5 keys load
                    // Factor_Bargasht_AZ_Forosh_*.rpt.
                    case "Bargasht_AZ_Forosh_A4":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh_Farei\Factor_Bargasht_AZ_Forosh_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Factor_Bargasht_AZ_Forosh_A4.rpt");
                        ReportDoc.SetDataSource(dt);

                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";
                        if (dt.Rows[0]["Name_Bzy"].ToString() != "")
                            ReportDoc.DataDefinition.FormulaFields["Name_Bzy"].Text = "'بازاریاب :" + dt.Rows[0]["Name_Bzy"].ToString() + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    case "Bargasht_AZ_Forosh_A5":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh_Farei\Factor_Bargasht_AZ_Forosh_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Factor_Bargasht_AZ_Forosh_A5.rpt");
                        ReportDoc.SetDataSource(dt);


                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";

                        if (dt.Rows[0]["Name_Bzy"].ToString() != "")
                            ReportDoc.DataDefinition.FormulaFields["Name_Bzy"].Text = "'بازاریاب :" + dt.Rows[0]["Name_Bzy"].ToString() + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    // The helpers run in a different order than in the sales cases, but each one
                    // writes its own set of formula fields, so the filled values are the same.
                    case "Factor_Zayeat_A4":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh_Farei\Factor_Zayeat_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Factor_Zayeat_A4.rpt");
                        ReportDoc.SetDataSource(dt);

                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";

                        Send_Company_Information_To_Report();
                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    case "Factor_Zayeat_A5":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh_Farei\Factor_Zayeat_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Factor_Zayeat_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";

                        Send_Company_Information_To_Report();
                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    // Always uses the plain Moshtaryan_Forosh folder; chkPrint_Farei is not
                    // consulted for the service reports.
                    case "Factor_Khedmat":
                        ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Factor_Khedmat.rpt");
                        ReportDoc.SetDataSource(dt);

                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";

                        Send_Company_Information_To_Report();
                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    // No Query_Str2 fields are set for this A5 variant, but
                    // Send_Mnd_TarafHesab_To_Report still reads Query_Str1.
                    case "Factor_Khedmat_A5":
                        ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Factor_Khedmat_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        Send_Mnd_TarafHesab_To_Report();
                        break;
                    case "BargashtAz_Khedmat":
                        ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\BargashtAz_Khedmat.rpt");
                        ReportDoc.SetDataSource(dt);

                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";

                        Send_Company_Information_To_Report();
                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    case "BargashtAz_Khedmat_A5":
                        ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\BargashtAz_Khedmat_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        Send_Mnd_TarafHesab_To_Report();
                        break;
                    // Warehouse document reports only get the company details, with no Majzi lines
                    // and no query strings.
                    case "RAnbar_A5":
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\RAnbar_A5.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;
                    case "RAnbar_A4":
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\RAnbar_A4.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;
                    // List reports get only the bound rows and, after the switch, the shared
                    // footer fields.
                    case "RAnbar_List":
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\RAnbar_List.rpt");
                        ReportDoc.SetDataSource(dt);
                        break;
                    case "HAnbar_A5":
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\HAnbar_A5.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;
                    case "HAnbar_A4":
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\HAnbar_A4.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;
                    case "HAnbar_List":
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\HAnbar_List.rpt");
                        ReportDoc.SetDataSource(dt);
                        break;
                    // Only this entry and ErsKml_A4 in this group check chkPrint_Farei; ErsMbg_A4
                    // and Ers_A5 always use the plain folder.
                    case "ErsTed_A4":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\ErsTed_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\ErsTed_A4.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;
                    case "ErsMbg_A4":
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\ErsMbg_A4.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;
                    case "ErsKml_A4":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\ErsKml_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\ErsKml_A4.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;
                    // Gets no helper section, only the shared footer fields.
                    case "Ers_A5":
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Ers_A5.rpt");
                        ReportDoc.SetDataSource(dt);
                        break;
                    // Like the warehouse cases above: the folder depends on chkPrint_Farei, then
                    // the company details are added.
                    case "Masraf_A4":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\Masraf_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Masraf_A4.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;
                    case "Masraf_A5":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\Masraf_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Masraf_A5.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;
                    case "Riz_Masraf_Ba_Moein_Tafsil":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Riz_Masraf_Ba_Moein_Tafsil.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Riz_Masraf_Ba_Moein_Tafsil.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;
                    case "Riz_Masraf_Ba_Kala":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Riz_Masraf_Ba_Kala.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Riz_Masraf_Ba_Kala.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;
                    case "Riz_Masraf_Ba_Moein_Tafsil_Kala":
                        if ((bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"] == true)
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Riz_Masraf_Ba_Moein_Tafsil_Kala.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Riz_Masraf_Ba_Moein_Tafsil_Kala.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;

                    // Ledger-style lists take their heading from Self_Query through the Title
                    // formula and use no company or Mnd sections.
                    case "Taraf_Mnd_Bed":
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Taraf_Mnd_Bed.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Title"].Text = "'" + Self_Query + "'";
                        break;
                    case "Taraf_Not_F_Khrd":
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Taraf_Not_F_Khrd.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Title"].Text = "'" + Self_Query + "'";
                        break;
                    case "Taraf_Top_Khrd":
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Taraf_Top_Khrd.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Title"].Text = "'" + Self_Query + "'";
                        break;
                    // Query_Str2 goes whole into Mablagh_Horof. The chkPrint_Atf_Sanad setting is
                    // passed as its text form, for example a boolean column gives 'True' or
                    // 'False', and the report formula compares against that text.
                    case "Sanad1":
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Sanad1.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Horof"].Text = "'" + Query_Str2 + "'";
                        ReportDoc.DataDefinition.FormulaFields["chkPrint_Atf_Sanad"].Text = "'" + GlobalVars.dtSettings.Rows[0]["chkPrint_Atf_Sanad"].ToString() + "'";

                        break;
                    case "Sanad2":
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Sanad2.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Horof"].Text = "'" + Query_Str2 + "'";
                        ReportDoc.DataDefinition.FormulaFields["chkPrint_Atf_Sanad"].Text = "'" + GlobalVars.dtSettings.Rows[0]["chkPrint_Atf_Sanad"].ToString() + "'";
                        break;
                    case "Sanad3":
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Sanad3.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Horof"].Text = "'" + Query_Str2 + "'";
                        ReportDoc.DataDefinition.FormulaFields["chkPrint_Atf_Sanad"].Text = "'" + GlobalVars.dtSettings.Rows[0]["chkPrint_Atf_Sanad"].ToString() + "'";
                        break;
                    case "Sanad4":
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Sanad4.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Horof"].Text = "'" + Query_Str2 + "'";
                        ReportDoc.DataDefinition.FormulaFields["chkPrint_Atf_Sanad"].Text = "'" + GlobalVars.dtSettings.Rows[0]["chkPrint_Atf_Sanad"].ToString() + "'";
                        break;

                    // Same pattern as the Sanad cases, with the total text going to
                    // Jam_Daryaft_Horof.
                    case "DA":
                        ReportDoc.Load(Application.StartupPath + @"\Report\DA_Report\DA.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Jam_Daryaft_Horof"].Text = "'" + Query_Str2 + "'";
                        ReportDoc.DataDefinition.FormulaFields["chkPrint_Atf_Sanad"].Text = "'" + GlobalVars.dtSettings.Rows[0]["chkPrint_Atf_Sanad"].ToString() + "'";

                        break;
                    // Same pattern, with the total text going to Jam_Pardakht_Horof and the file
                    // loaded from the PA_Report folder.
                    case "PA":
                        ReportDoc.Load(Application.StartupPath + @"\Report\PA_Report\PA.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Jam_Pardakht_Horof"].Text = "'" + Query_Str2 + "'";
                        ReportDoc.DataDefinition.FormulaFields["chkPrint_Atf_Sanad"].Text = "'" + GlobalVars.dtSettings.Rows[0]["chkPrint_Atf_Sanad"].ToString() + "'";
                        break;
                    // Waybill-style reports get only the bound rows and the company details.
                    case "Barname1":
                        ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Barname1.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;
                    case "Barname2":
                        ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Barname2.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;

                    case "BarnameKh1":
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\BarnameKh1.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;
                    case "BarnameKh2":
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\BarnameKh2.rpt");
                        ReportDoc.SetDataSource(dt);
                        Send_Company_Information_To_Report();
                        break;

                    // Both query strings are used whole: Query_Str1 as the account name text and
                    // Query_Str2 as the date range text, with no splitting.
                    case "Gardesh":
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Gardesh.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Name_Hesab"].Text = "'" + Query_Str1 + "'";
                        ReportDoc.DataDefinition.FormulaFields["Az_Date_To_Date"].Text = "'" + Query_Str2 + "'";
                        break;
                    case "Gardesh1":
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Gardesh1.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Name_Hesab"].Text = "'" + Query_Str1 + "'";
                        ReportDoc.DataDefinition.FormulaFields["Az_Date_To_Date"].Text = "'" + Query_Str2 + "'";
                        break;
                }


                // Shared by every case, so each loaded .rpt has to define Company_Name, Company
                // and Page_Number; a report lacking one of them fails here and the call returns
                // "".
                ReportDoc.DataDefinition.FormulaFields["Company_Name"].Text = "'" + GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString() + "'";
                // Convert.ToBoolean of the text only accepts forms like "True" or "False". A
                // DBNull setting gives "" and throws a FormatException. When the flag is false,
                // Report_Date keeps whatever the report defines.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Date"].ToString()) == true)
                    ReportDoc.DataDefinition.FormulaFields["Report_Date"].Text = "'تاریخ گزارش :" + Mdate.miladi_to_shamsi(System.DateTime.Now) + "'";
                // Fixed footer text set identically on every report, independent of settings and
                // inputs.
                ReportDoc.DataDefinition.FormulaFields["Company"].Text = "'نرم افزار حسابداری نمونه *** 09000000000'";

                // Runs last among the formula steps, so the page-number flag is applied to
                // whichever report the switch loaded.
                Page_Number_To_Report();

                // PDFs are written under the startup folder, not the system temp folder, so the
                // process needs write access there.
                string directoryPath = Application.StartupPath + @"\TempFile";
                string fileExtension = "." + "pdf";
                // A fresh GUID per call keeps concurrent or repeated exports from overwriting each
                // other's files.
                string fileName = Guid.NewGuid().ToString();
                // Appends the extension to the bare GUID, for example "3f2a…c9" becomes
                // "3f2a…c9.pdf".
                string fileNameWithExtension = Path.ChangeExtension(fileName, fileExtension);
                // Creates the TempFile folder on first use; later calls find it and skip creation.
                if (!Directory.Exists(directoryPath))
                    Directory.CreateDirectory(directoryPath);

                // directoryPath is reused to hold the full file path, which is both the export
                // target and the return value.
                directoryPath = Path.Combine(directoryPath, fileNameWithExtension);
                // The file exists on disk only after this export succeeds; an export failure goes
                // to the catch and no path is returned.
                ReportDoc.ExportToDisk(ExportFormatType.PortableDocFormat, directoryPath);
                // Callers get the full path of the new PDF; nothing here deletes it afterwards.
                return directoryPath;
            }
            catch (Exception ex)
            { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return ""; }
            finally
            {
                // Runs after both the return above and the catch's empty-string return, so the
                // document is closed and disposed on every path, and a second call on the same
                // instance works with a disposed ReportDoc.
                ReportDoc.Close();
                ReportDoc.Dispose();
            }
        }

        /// <summary>
        /// Copies the first dtCompany row into the report's company formula fields and, when a logo
        /// is stored, writes it to a fixed JPEG file the report reads by path.
        /// </summary>
        void Send_Company_Information_To_Report()
        {
            // The PictureBox is only used as a holder for the decoded image before it is saved.
            byte[] Pic_Comp = null;
            PictureBox piccomp = new PictureBox();

            // DBNull.ToString() returns an empty string, so a DBNull logo fails the second test
            // and the logo steps are skipped; a present value must be a byte array or the cast
            // below throws.
            if (GlobalVars.dtCompany.Rows[0]["Pic_Comp"] != null && GlobalVars.dtCompany.Rows[0]["Pic_Comp"].ToString() != "")
            {
                Pic_Comp = (byte[])GlobalVars.dtCompany.Rows[0]["Pic_Comp"];
                MemoryStream ms = new MemoryStream(Pic_Comp);
                // Decodes the stored bytes; bytes that are not a recognised image throw here and
                // end the whole export in the catch.
                piccomp.Image = System.Drawing.Image.FromStream(ms);
                if (piccomp.Image != null)
                    piccomp.Image.Save(Application.StartupPath + "\\Image\\picture1.jpg", ImageFormat.Jpeg);
                // The report receives the file path as a string, not the image bytes, so the JPEG
                // must still be on disk when the export runs.
                ReportDoc.DataDefinition.FormulaFields["Pic_Comp"].Text = "'" + Application.StartupPath + @"\Image\picture1.jpg'";
                // The stream is released only after the image has been saved to disk; an exception
                // before this line skips it.
                ms.Dispose();
            }

            // These six fields are set whether or not a logo exists, each as a quoted string from
            // the first dtCompany row.
            ReportDoc.DataDefinition.FormulaFields["Name_Comp"].Text = "'" + GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString() + "'";
            ReportDoc.DataDefinition.FormulaFields["Shenase_Comp"].Text = "'" + GlobalVars.dtCompany.Rows[0]["Shenase_Comp"].ToString() + "'";
            ReportDoc.DataDefinition.FormulaFields["Code_E_Comp"].Text = "'" + GlobalVars.dtCompany.Rows[0]["Code_E_Comp"].ToString() + "'";
            ReportDoc.DataDefinition.FormulaFields["Address1_Comp"].Text = "'" + GlobalVars.dtCompany.Rows[0]["Address1_Comp"].ToString() + "'";
            ReportDoc.DataDefinition.FormulaFields["Code_P_Comp"].Text = "'" + GlobalVars.dtCompany.Rows[0]["Code_P_Comp"].ToString() + "'";
            ReportDoc.DataDefinition.FormulaFields["Tell1_Comp"].Text = "'" + GlobalVars.dtCompany.Rows[0]["Tell1_Comp"].ToString() + "'";
        }

        /// <summary>
        /// Adds the two Majzi lines from dtCompany only when chkPrint_Majzi parses as true;
        /// otherwise those formulas keep what the report defines.
        /// </summary>
        void Send_Company_Majzi_To_Report()
        {
            if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Majzi"].ToString()) == true)
            {
                ReportDoc.DataDefinition.FormulaFields["Majzi1"].Text = "'" + GlobalVars.dtCompany.Rows[0]["Majzi1"].ToString() + "'";
                ReportDoc.DataDefinition.FormulaFields["Majzi2"].Text = "'" + GlobalVars.dtCompany.Rows[0]["Majzi2"].ToString() + "'";
            }
        }
        /// <summary>
        /// Fills the optional invoice description and the Mnd_TarafHesab pair, both driven by
        /// settings or Query_Str1, and leaves each formula untouched when its source is off or
        /// empty.
        /// </summary>
        void Send_Mnd_TarafHesab_To_Report()
        {
            // Every newline in the setting becomes "--", so "line1\nline2" is written as
            // 'line1--line2' and the quoted formula text stays on one line.
            if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrind_Desc1_Factor"].ToString()) == true)
                ReportDoc.DataDefinition.FormulaFields["Prind_Desc1_Factor"].Text = "'" + GlobalVars.dtSettings.Rows[0]["Prind_Desc1_Factor"].ToString().Replace("\n", "--") + "'";

            // An empty Query_Str1 skips both formulas; a non-empty value must contain '@', or
            // arr[1] throws.
            if (Query_Str1 != "")
            {
                // For "1200@800", arr[0] is "1200" for Mnd_TarafHesab and arr[1] is "800" for
                // Mnd_Befor_TarafHesab; this replaces any earlier contents of arr.
                arr = Query_Str1.Split('@');
                // An empty part, as in "@800", leaves that formula unchanged while the other part
                // is still set.
                if (arr[0].Length > 0)
                    ReportDoc.DataDefinition.FormulaFields["Mnd_TarafHesab"].Text = "'" + arr[0] + "'";
                if (arr[1].Length > 0)
                    ReportDoc.DataDefinition.FormulaFields["Mnd_Befor_TarafHesab"].Text = "'" + arr[1] + "'";
            }
        }

        /// <summary>
        /// Always sets Page_Number, as the text '1' when chkPrint_NumberPage parses as true and '0'
        /// otherwise, so the report formula receives a string flag, not a number.
        /// </summary>
        void Page_Number_To_Report()
        {
            if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_NumberPage"].ToString()) == true)
                ReportDoc.DataDefinition.FormulaFields["Page_Number"].Text = "'1'";
            else
                ReportDoc.DataDefinition.FormulaFields["Page_Number"].Text = "'0'";
        }
    }
}
