/*
 * Loads one Crystal Reports layout chosen by the Call_From_Page string and fills it with the
 * caller's DataTable. It adds formula values taken from the constructor strings and from the
 * global company and settings tables, then exports the result as a PDF into a TempFile folder
 * under the application directory. The constructor only stores its five arguments. All work runs
 * in the Load handler that InitializeComponent wires up, in a fixed order: the per-report case,
 * then the steps shared by every report, then the export. Private helpers write groups of formula
 * fields into the one shared ReportDoc, and each case decides which helpers run. Any exception in
 * Load is caught and shown in a message box, and no PDF is written.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using FarsiMessageBox;

namespace EvlaLix.Reports
{
    /// <summary>
    /// One form instance builds one report. ReportDoc is created once per form and loaded once in
    /// Load, so a second report needs a new form.
    /// </summary>
    public class frmReport_SendEmail : Form
    {
        #region Define Variable

        /// <summary>
        /// Raw bytes of the company picture, copied from the Pic_Comp column by
        /// Send_Company_Information_To_Report. It stays null when that column is empty.
        /// </summary>
        byte[] pic_array = null;
        /// <summary>
        /// Rows bound to the report with SetDataSource. The cases that read Name_Bzy use Rows[0],
        /// so those reports need at least one row. With none, the indexer throws and the catch in
        /// Load reports it.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Scratch array shared by Load and Send_Mnd_TarafHesab_To_Report. A case first fills it
        /// from Query_Str2 split on '*', then the helper overwrites it with Query_Str1 split on
        /// '@'. The cases read their '*' parts before calling the helper, so the overwrite never
        /// disturbs them.
        /// </summary>
        string[] arr;
        /// <summary>
        /// The single report document for this form. The case in Load loads one .rpt file into it,
        /// then every helper and the shared steps write formula fields into this same object. The
        /// Load call must therefore come before anything touches FormulaFields.
        /// </summary>
        CrystalDecisions.CrystalReports.Engine.ReportDocument ReportDoc =
            new CrystalDecisions.CrystalReports.Engine.ReportDocument();

        /// <summary>
        /// Used as the window title in every case, and also as the Title formula in the Taraf_
        /// reports.
        /// </summary>
        private string Self_Query = "";

        /// <summary>
        /// An '@'-separated pair read only by Send_Mnd_TarafHesab_To_Report. An empty string means
        /// neither of its two formula fields is set.
        /// </summary>
        string Query_Str1 = "";
        /// <summary>
        /// Holds one of two shapes, depending on the case. Either a single text that the
        /// Pish_Factor, Sanad, DA and PA cases write whole into one formula, or a '*'-separated
        /// pair whose first two parts go to Jam_Factor_Horof and Bag_Factor_Horof.
        /// </summary>
        string Query_Str2 = "";

        /// <summary>
        /// Key matched against the case labels in Load. It picks the .rpt file and decides which
        /// formula fields are filled; a value that matches no label runs no case at all.
        /// </summary>
        string Call_From_Page = "";

        /// <summary>
        /// Used only in Load, to format the current time for the Report_Date formula.
        /// </summary>
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// Stream over pic_array from which the company picture is decoded.
        /// Send_Company_Information_To_Report creates a new one on each call and disposes it once
        /// the picture has been saved.
        /// </summary>
        MemoryStream ms;

        private TextBox txtTemp;
        /// <summary>
        /// Holds the decoded company picture so it can be saved again as a JPEG file, which the
        /// report then reads by path.
        /// </summary>
        private PictureBox pictureBox1;
        /// <summary>
        /// Designer container released in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;

        #endregion

        #region Constractor And Dispose

        /// <summary>
        /// Only copies the caller's table and strings into fields and builds the form. The report
        /// itself is built later in the Load handler, so every argument must be final before the
        /// form is shown. The table is kept by reference, so changes the caller makes to it before
        /// Load are seen by the report.
        /// </summary>
        public frmReport_SendEmail(DataTable dt1, string Self_Query1, string Query_Str11,
                                           string Query_Str22, string Call_From_Page1)
        {
            dt = dt1;
            Self_Query = Self_Query1;
            Query_Str1 = Query_Str11;
            Query_Str2 = Query_Str22;
            Call_From_Page = Call_From_Page1;
            // Runs after the fields are set, and hooks frmReport_SendEmail_Load to the Load event.
            InitializeComponent();
        }

        /// <summary>
        /// Standard designer dispose pattern. The components container is released only when
        /// disposing is true, that is on an explicit Dispose call and not from finalization.
        /// base.Dispose then releases the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and exports the report in three stages. First, the switch loads the chosen .rpt,
        /// binds dt and fills that case's own formula fields. Second, the block after the switch
        /// fills Company_Name, Report_Date, Company and Page_Number for every report. Third, the
        /// document is exported as a PDF. Any exception jumps to the catch and skips the export,
        /// including a missing .rpt file, a setting that is not a boolean, a split array that is
        /// too short or an empty table.
        /// </summary>
        private void frmReport_SendEmail_Load(object sender, EventArgs e)
        {
            try
            {
                // Cases come in a few shapes. Invoice-style cases take a '*' pair plus the header
                // helpers. Warehouse documents take only company information. Accounting documents
                // take Title, or a single text plus the chkPrint_Atf_Sanad setting. List reports
                // take only the data. Where a case calls several helpers their order differs
                // between cases, but the result is the same, since each helper writes different
                // formula fields.
                switch (Call_From_Page)
                {
                    #region Factor_Kharid_A4

                    ///--------------------------------------------------------------------
                    case "Factor_Kharid_A4":
                        // The window title is set first, so it stays set even when a later step in
                        // this case throws.
                        this.Text = Self_Query;
                        // chkPrint_Farei picks between two folders holding a .rpt of the same
                        // name: the _Farei folder when true, the plain folder when false. The
                        // value is unboxed straight to bool, so a DBNull in that column throws
                        // InvalidCastException, which the catch reports.
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\Factor_Kharid_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Factor_Kharid_A4.rpt");
                        // dt is bound to the layout that was just loaded. The formula fields below
                        // are set separately and do not depend on its rows.
                        ReportDoc.SetDataSource(dt);

                        // Query_Str2 must contain at least one '*'. For "X*Y", arr becomes
                        // {"X","Y"}; X goes to Jam_Factor_Horof and Y to Bag_Factor_Horof. For
                        // "X*Y*Z" the Z is ignored. With no '*', arr has a single element, arr[1]
                        // throws IndexOutOfRangeException, and the catch stops the report.
                        arr = Query_Str2.Split('*');
                        // Formula text is parsed as a Crystal formula, so each value is wrapped in
                        // single quotes to make it a string literal. Every formula field set in
                        // this file uses the same wrapping.
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";

                        // The three helpers add the counterpart text, the company header and the
                        // Majzi lines. They only set formula fields and read the global tables, so
                        // any order works once the layout is loaded.
                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    ///----------------------------------------------------------------------

                    #endregion

                    #region Factor_Kharid_A5

                    ///----------------------------------------------------------------------
                    case "Factor_Kharid_A5":
                        // Same steps as the A4 Factor_Kharid case above; only the .rpt file name
                        // differs.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\Factor_Kharid_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Factor_Kharid_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        // Same '*' precondition as above: Query_Str2 needs at least two parts, or
                        // arr[1] throws.
                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    ///---------------------------------------------------------------------

                    #endregion

                    #region Bargasht_AZ_Kharid_A4

                    ///----------------------------------------------------------------------
                    case "Bargasht_AZ_Kharid_A4":
                        // Takes the same '*' pair and the same three helpers as the Factor_Kharid
                        // cases, with its own layout file.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\Bargasht_AZ_Kharid_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Bargasht_AZ_Kharid_A4.rpt");
                        ReportDoc.SetDataSource(dt);

                        // For "X*Y", X and Y go into the two Horof formulas; any text after a
                        // second '*' is dropped.
                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    ///---------------------------------------------------------------------

                    #endregion

                    #region Bargasht_AZ_Kharid_A5

                    ///---------------------------------------------------------------------
                    case "Bargasht_AZ_Kharid_A5":
                        // A5 variant of the case above, choosing between the same two folders.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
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
                    ///---------------------------------------------------------------------

                    #endregion

                    #region frmEntegal_Beyn_Anbar

                    ///--------------------------------------------------------------------
                    case "frmEntegal_Beyn_Anbar":
                        // Loads EAnbar.rpt from one fixed folder whatever chkPrint_Farei says, and
                        // receives only dt. None of the helpers run, so only the shared fields
                        // after the switch are added.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\EAnbar.rpt");
                        ReportDoc.SetDataSource(dt);
                        break;
                    ///---------------------------------------------------------------------

                    #endregion

                    #region Am_A4
                    /// -------------------------------------------------------
                    case "Am_A4":
                        // The Am and BAm layouts take company information and the Majzi lines but
                        // no counterpart text, so Query_Str1 and Query_Str2 are not read for them.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\Am_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Am_A4.rpt");
                        ReportDoc.SetDataSource(dt);

                        // Company information is written before the Majzi lines here; the two
                        // helpers set separate fields, so swapping them changes nothing.
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    #endregion
                    #region Am_A5
                    /// -------------------------------------------------------
                    case "Am_A5":
                        // A5 variant of Am_A4 with the same two helpers.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\Am_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Am_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    #endregion
                    #region BAm_A4
                    /// -------------------------------------------------------
                    case "BAm_A4":
                        // Same shape as the Am cases: folder chosen by chkPrint_Farei, then
                        // company information and Majzi lines.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\BAm_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\BAm_A4.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    #endregion
                    #region BAm_A5
                    /// -------------------------------------------------------
                    case "BAm_A5":
                        // A5 variant of BAm_A4.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\BAm_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\BAm_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    #endregion

                    #region Pish_Factor_Forosh_A4

                    ///---------------------------------------------------------------------
                    case "Pish_Factor_Forosh_A4":
                        // Unlike the '*' cases, Query_Str2 goes whole into Jam_Factor_Horof with
                        // no split. A '*' in it appears in the report as text, and
                        // Bag_Factor_Horof keeps whatever the layout defines.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh_Farei\Pish_Factor_Forosh_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Pish_Factor_Forosh_A4.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + Query_Str2 + "'";
                        // Name_Bzy is read from the first row only. When it is empty, the formula
                        // keeps the layout's own text; otherwise a fixed label is placed before
                        // the name. A DBNull gives "" from ToString, so it counts as empty.
                        if (dt.Rows[0]["Name_Bzy"].ToString() != "")
                            ReportDoc.DataDefinition.FormulaFields["Name_Bzy"].Text =
                            "'" + "بازاریاب :" + dt.Rows[0]["Name_Bzy"].ToString() + "'";

                        // Runs the full header set, like the invoice cases.
                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    ///----------------------------------------------------------------------

                    #endregion

                    #region Pish_Factor_Forosh_A5

                    ///--------------------------------------------------------------------
                    case "Pish_Factor_Forosh_A5":
                        // A5 variant of Pish_Factor_Forosh_A4: whole Query_Str2, optional Name_Bzy
                        // line, three helpers.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh_Farei\Pish_Factor_Forosh_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Pish_Factor_Forosh_A5.rpt");
                        ReportDoc.SetDataSource(dt);
                        // No split here either, so a caller passing a '*' pair would see both
                        // parts and the '*' inside one formula.
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + Query_Str2 + "'";
                        if (dt.Rows[0]["Name_Bzy"].ToString() != "")
                            ReportDoc.DataDefinition.FormulaFields["Name_Bzy"].Text =
                            "'" + "بازاریاب :" + dt.Rows[0]["Name_Bzy"].ToString() + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    ///----------------------------------------------------------------------

                    #endregion

                    #region Factor_Forosh_A4

                    ///---------------------------------------------------------------------
                    case "Factor_Forosh_A4":
                        // The Factor_Forosh cases combine the '*' pair from Query_Str2 with the
                        // Name_Bzy line from the first row of dt. They are the only shape that
                        // needs both a '*' in Query_Str2 and a non-empty table.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh_Farei\Factor_Forosh_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Factor_Forosh_A4.rpt");
                        ReportDoc.SetDataSource(dt);

                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";
                        // Evaluated after the two Horof fields, so an empty table throws here only
                        // once the '*' pair has already been applied. Either way the catch skips
                        // the export.
                        if (dt.Rows[0]["Name_Bzy"].ToString() != "")
                            ReportDoc.DataDefinition.FormulaFields["Name_Bzy"].Text =
                            "'" + "بازاریاب :" + dt.Rows[0]["Name_Bzy"].ToString() + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    ///----------------------------------------------------------------------

                    #endregion

                    #region Factor_Forosh_A5

                    ///---------------------------------------------------------------------
                    case "Factor_Forosh_A5":
                        // A5 variant of Factor_Forosh_A4 with the same '*' pair, Name_Bzy line and
                        // helpers.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh_Farei\Factor_Forosh_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Factor_Forosh_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";
                        if (dt.Rows[0]["Name_Bzy"].ToString() != "")
                            ReportDoc.DataDefinition.FormulaFields["Name_Bzy"].Text =
                            "'" + "بازاریاب :" + dt.Rows[0]["Name_Bzy"].ToString() + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    ///-----------------------------------------------------------------------

                    #endregion

                    #region Bargasht_AZ_Forosh_A4

                    ///------------------------------------------------------------------------
                    case "Bargasht_AZ_Forosh_A4":
                        // The file name has a Factor_ prefix that the case label lacks, so the
                        // label and the .rpt name cannot be derived from each other.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh_Farei\Factor_Bargasht_AZ_Forosh_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Factor_Bargasht_AZ_Forosh_A4.rpt");
                        ReportDoc.SetDataSource(dt);

                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";
                        // Same Name_Bzy rule: the label and name are written only when the first
                        // row's value is not empty.
                        if (dt.Rows[0]["Name_Bzy"].ToString() != "")
                            ReportDoc.DataDefinition.FormulaFields["Name_Bzy"].Text =
                            "'" + "بازاریاب :" + dt.Rows[0]["Name_Bzy"].ToString() + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    ///---------------------------------------------------------------------

                    #endregion

                    #region Bargasht_AZ_Forosh_A5

                    ///----------------------------------------------------------------------
                    case "Bargasht_AZ_Forosh_A5":
                        // A5 variant of Bargasht_AZ_Forosh_A4, also loading a Factor_-prefixed
                        // file.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh_Farei\Factor_Bargasht_AZ_Forosh_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Factor_Bargasht_AZ_Forosh_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";
                        if (dt.Rows[0]["Name_Bzy"].ToString() != "")
                            ReportDoc.DataDefinition.FormulaFields["Name_Bzy"].Text =
                            "'" + "بازاریاب :" + dt.Rows[0]["Name_Bzy"].ToString() + "'";

                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    ///--------------------------------------------------------------------

                    #endregion

                    #region Factor_Zayeat_A4

                    ///----------------------------------------------------------------------
                    case "Factor_Zayeat_A4":
                        // The Factor_Zayeat cases take the '*' pair and the three helpers, but no
                        // Name_Bzy line, so dt may be empty without this case failing.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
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
                    ///----------------------------------------------------------------------

                    #endregion

                    #region Factor_Zayeat_A5

                    ///----------------------------------------------------------------------
                    case "Factor_Zayeat_A5":
                        // A5 variant of Factor_Zayeat_A4.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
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
                    ///-----------------------------------------------------------------------

                    #endregion

                    #region Factor_Khedmat

                    ///-----------------------------------------------------------------------
                    case "Factor_Khedmat":
                        // The Khedmat cases ignore chkPrint_Farei and always load from the
                        // Moshtaryan_Forosh folder.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Factor_Khedmat.rpt");
                        ReportDoc.SetDataSource(dt);

                        // The A4 Khedmat layout takes the '*' pair; its A5 counterpart below does
                        // not.
                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";

                        Send_Company_Information_To_Report();
                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    ///-----------------------------------------------------------------------

                    #endregion

                    #region Factor_Khedmat_A5

                    ///----------------------------------------------------------------------
                    case "Factor_Khedmat_A5":
                        // This layout does not take the '*' pair, so Query_Str2 is not read and
                        // may contain no '*' at all.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Factor_Khedmat_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        Send_Mnd_TarafHesab_To_Report();
                        break;
                    ///----------------------------------------------------------------------

                    #endregion

                    #region BargashtAz_Khedmat

                    ///----------------------------------------------------------------------
                    case "BargashtAz_Khedmat":
                        // Same shape as Factor_Khedmat: fixed folder, '*' pair, three helpers.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\BargashtAz_Khedmat.rpt");
                        ReportDoc.SetDataSource(dt);

                        arr = Query_Str2.Split('*');
                        ReportDoc.DataDefinition.FormulaFields["Jam_Factor_Horof"].Text = "'" + arr[0] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bag_Factor_Horof"].Text = "'" + arr[1] + "'";

                        Send_Company_Information_To_Report();
                        Send_Mnd_TarafHesab_To_Report();
                        Send_Company_Majzi_To_Report();
                        break;
                    ///-----------------------------------------------------------------------

                    #endregion

                    #region BargashtAz_Khedmat_A5

                    ///------------------------------------------------------------------------
                    case "BargashtAz_Khedmat_A5":
                        // Like Factor_Khedmat_A5, this case reads no Query_Str2 and runs all three
                        // helpers.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\BargashtAz_Khedmat_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();
                        Send_Company_Majzi_To_Report();
                        Send_Mnd_TarafHesab_To_Report();
                        break;
                    ///-------------------------------------------------------------------------

                    #endregion

                    #region RAnbar_A5

                    ///-----------------------------------------------------------------------
                    case "RAnbar_A5":
                        // The RAnbar, HAnbar, ErsMbg and Barname cases add company information
                        // only. The Majzi lines and counterpart text are not set for them.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\RAnbar_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;
                    ///-------------------------------------------------------------------------

                    #endregion

                    #region RAnbar_A4

                    ///-----------------------------------------------------------------------
                    case "RAnbar_A4":
                        // A4 variant of RAnbar_A5, from the same fixed folder.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\RAnbar_A4.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;
                    ///-------------------------------------------------------------------------

                    #endregion

                    #region RAnbar_List

                    ///-----------------------------------------------------------------------
                    case "RAnbar_List":
                        // The list layouts take only dt, plus the shared fields after the switch.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\RAnbar_List.rpt");
                        ReportDoc.SetDataSource(dt);

                        break;
                    ///------------------------------------------------------------------------

                    #endregion

                    #region HAnbar_A5

                    ///-------------------------------------------------------------------------
                    case "HAnbar_A5":
                        // Same shape as the RAnbar cases: fixed folder and company information.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\HAnbar_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;
                    ///------------------------------------------------------------------------

                    #endregion

                    #region HAnbar_A4

                    ///--------------------------------------------------------------------------
                    case "HAnbar_A4":
                        // A4 variant of HAnbar_A5.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\HAnbar_A4.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;
                    ///------------------------------------------------------------------------

                    #endregion

                    #region HAnbar_List

                    ///--------------------------------------------------------------------------
                    case "HAnbar_List":
                        // List layout with data only, like RAnbar_List.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\HAnbar_List.rpt");
                        ReportDoc.SetDataSource(dt);

                        break;
                    ///-------------------------------------------------------------------------

                    #endregion

                    #region ErsTed_A4

                    ///-------------------------------------------------------------------------

                    case "ErsTed_A4":
                        // The ErsTed, ErsKml and Masraf layouts have a _Farei variant and add
                        // company information only.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\ErsTed_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\ErsTed_A4.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;
                    ///-------------------------------------------------------------------------

                    #endregion

                    #region ErsMbg_A4

                    ///-------------------------------------------------------------------------

                    case "ErsMbg_A4":
                        // Unlike ErsTed_A4 and ErsKml_A4, this layout always comes from the plain
                        // TaminKonandegan_Anbar folder.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\ErsMbg_A4.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;
                    ///-------------------------------------------------------------------------

                    #endregion

                    #region ErsKml_A4

                    ///-------------------------------------------------------------------------

                    case "ErsKml_A4":
                        // Folder chosen by chkPrint_Farei, then company information, as in
                        // ErsTed_A4.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\ErsKml_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\ErsKml_A4.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;
                    ///-------------------------------------------------------------------------

                    #endregion

                    #region Ers_A5

                    ///-------------------------------------------------------------------------
                    case "Ers_A5":
                        // Takes only dt. The company fields are not written, though Company_Name
                        // after the switch still is.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Ers_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        break;
                    ///-------------------------------------------------------------------------

                    #endregion

                    #region Masraf_A4

                    ///-------------------------------------------------------------------------
                    case "Masraf_A4":
                        // The Masraf cases follow the ErsTed shape: folder by chkPrint_Farei, then
                        // company information.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\Masraf_A4.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Masraf_A4.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;
                    ///------------------------------------------------------------------------

                    #endregion

                    #region Masraf_A5

                    ///------------------------------------------------------------------------
                    case "Masraf_A5":
                        // A5 variant of Masraf_A4.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar_Farei\Masraf_A5.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Masraf_A5.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;
                    ///-------------------------------------------------------------------------

                    #endregion

                    #region Riz_Masraf_Ba_Moein_Tafsil

                    ///------------------------------------------------------------------------
                    case "Riz_Masraf_Ba_Moein_Tafsil":
                        // The Riz_Masraf cases bind dt and add company information only.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Riz_Masraf_Ba_Moein_Tafsil.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Riz_Masraf_Ba_Moein_Tafsil.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;
                    ///------------------------------------------------------------------------

                    #endregion

                    #region Riz_Masraf_Ba_Kala

                    ///------------------------------------------------------------------------
                    case "Riz_Masraf_Ba_Kala":
                        // Same shape as Riz_Masraf_Ba_Moein_Tafsil with its own layout file.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Riz_Masraf_Ba_Kala.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Riz_Masraf_Ba_Kala.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;
                    ///------------------------------------------------------------------------

                    #endregion

                    #region Riz_Masraf_Ba_Moein_Tafsil_Kala

                    ///------------------------------------------------------------------------
                    case "Riz_Masraf_Ba_Moein_Tafsil_Kala":
                        // Third Riz_Masraf layout, filled the same way.
                        this.Text = Self_Query;
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"])
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Riz_Masraf_Ba_Moein_Tafsil_Kala.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\Riz_Masraf_Ba_Moein_Tafsil_Kala.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;
                    ///-------------------------------------------------------------------------

                    #endregion

                    #region Taraf_Mnd_Bed

                    ///------------------------------------------------------------------------
                    case "Taraf_Mnd_Bed":
                        // The Taraf_ reports put Self_Query into the layout's Title formula as
                        // well as the window title, and run none of the helpers.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Taraf_Mnd_Bed.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Title"].Text =
                            "'" + Self_Query + "'";

                        break;
                    ///-------------------------------------------------------------------------

                    #endregion

                    #region Taraf_Not_F_Khrd

                    case "Taraf_Not_F_Khrd":
                        // Same shape as Taraf_Mnd_Bed: fixed Hesabdary folder, dt and Title.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Taraf_Not_F_Khrd.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Title"].Text =
                            "'" + Self_Query + "'";

                        break;
                    ///--------------------------------------------------------------------------

                    #endregion

                    #region Taraf_Top_Khrd

                    ///--------------------------------------------------------------------------
                    case "Taraf_Top_Khrd":
                        // Third Taraf_ layout, filled the same way.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Taraf_Top_Khrd.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Title"].Text =
                            "'" + Self_Query + "'";

                        break;
                    ///-------------------------------------------------------------------------

                    #endregion

                    #region Sanad1

                    ///-------------------------------------------------------------------------
                    case "Sanad1":
                        // The Sanad layouts take Query_Str2 whole as Mablagh_Horof and pass the
                        // chkPrint_Atf_Sanad setting as text. For a boolean column the layout
                        // receives 'True' or 'False'.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Sanad1.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Horof"].Text =
                            "'" + Query_Str2 + "'";
                        // The setting's ToString is sent unchanged. Unlike the other settings, it
                        // is not converted with Convert.ToBoolean, so an odd value reaches the
                        // layout instead of throwing.
                        ReportDoc.DataDefinition.FormulaFields["chkPrint_Atf_Sanad"].Text =
                            "'" + ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Atf_Sanad"].ToString() +
                            "'";

                        break;
                    ///-------------------------------------------------------------------------

                    #endregion

                    #region Sanad2

                    ///-------------------------------------------------------------------------
                    case "Sanad2":
                        // Same steps as Sanad1 with the Sanad2 layout.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Sanad2.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Horof"].Text =
                            "'" + Query_Str2 + "'";
                        ReportDoc.DataDefinition.FormulaFields["chkPrint_Atf_Sanad"].Text =
                            "'" + ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Atf_Sanad"].ToString() +
                            "'";
                        break;
                    ///--------------------------------------------------------------------------

                    #endregion

                    #region Sanad3

                    ///-------------------------------------------------------------------------
                    case "Sanad3":
                        // Same steps as Sanad1 with the Sanad3 layout.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Sanad3.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Horof"].Text =
                            "'" + Query_Str2 + "'";
                        ReportDoc.DataDefinition.FormulaFields["chkPrint_Atf_Sanad"].Text =
                            "'" + ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Atf_Sanad"].ToString() +
                            "'";
                        break;
                    ///---------------------------------------------------------------------------

                    #endregion

                    #region Sanad4

                    ///--------------------------------------------------------------------------
                    case "Sanad4":
                        // Same steps as Sanad1 with the Sanad4 layout.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\Hesabdary\Sanad4.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Horof"].Text =
                            "'" + Query_Str2 + "'";
                        ReportDoc.DataDefinition.FormulaFields["chkPrint_Atf_Sanad"].Text =
                            "'" + ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Atf_Sanad"].ToString() +
                            "'";
                        break;
                    ///--------------------------------------------------------------------------

                    #endregion

                    #region DA

                    ///------------------------------------------------------------------------
                    case "DA":
                        // DA uses the Sanad pattern, but the whole Query_Str2 goes to
                        // Jam_Daryaft_Horof, and the layout is loaded from its own DA_Report
                        // folder.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\DA_Report\DA.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Jam_Daryaft_Horof"].Text =
                            "'" + Query_Str2 + "'";
                        ReportDoc.DataDefinition.FormulaFields["chkPrint_Atf_Sanad"].Text =
                            "'" + ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Atf_Sanad"].ToString() +
                            "'";
                        break;
                    ///-----------------------------------------------------------------------

                    #endregion

                    #region PA

                    ///-----------------------------------------------------------------------
                    case "PA":
                        // Mirror of the DA case: Query_Str2 goes to Jam_Pardakht_Horof, with the
                        // layout from the PA_Report folder.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\PA_Report\PA.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Jam_Pardakht_Horof"].Text =
                            "'" + Query_Str2 + "'";
                        ReportDoc.DataDefinition.FormulaFields["chkPrint_Atf_Sanad"].Text =
                            "'" + ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Atf_Sanad"].ToString() +
                            "'";
                        break;
                    ///------------------------------------------------------------------------

                    #endregion

                    #region Barname1

                    ///------------------------------------------------------------------------
                    case "Barname1":
                        // The Barname layouts from Moshtaryan_Forosh take dt and company
                        // information only.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Barname1.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;
                    ///-------------------------------------------------------------------------

                    #endregion

                    #region Barname2

                    ///-------------------------------------------------------------------------
                    case "Barname2":
                        // Second Barname layout, filled like Barname1.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\Moshtaryan_Forosh\Barname2.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;
                    ///--------------------------------------------------------------------------

                    #endregion

                    #region BarnameKh1

                    ///--------------------------------------------------------------------------
                    case "BarnameKh1":
                        // The BarnameKh layouts use the TaminKonandegan_Anbar folder but are
                        // filled like the Barname cases.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\BarnameKh1.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;
                    ///-------------------------------------------------------------------------

                    #endregion

                    #region BarnameKh2

                    ///-------------------------------------------------------------------------
                    case "BarnameKh2":
                        // Second BarnameKh layout, filled like BarnameKh1.
                        this.Text = Self_Query;
                        ReportDoc.Load(Application.StartupPath + @"\Report\TaminKonandegan_Anbar\BarnameKh2.rpt");
                        ReportDoc.SetDataSource(dt);

                        Send_Company_Information_To_Report();

                        break;

                        ///------------------------------------------------------------------------

                        #endregion
                }

                // The shared steps for every case start here. Company_Name repeats the Name_Comp
                // value that Send_Company_Information_To_Report writes under another field, so
                // reports that skip that helper still get the company name.
                ReportDoc.DataDefinition.FormulaFields["Company_Name"].Text =
                    "'" + ClassLayer.GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString() + "'";

                // Convert.ToBoolean on the string form accepts "True" or "False" in any letter
                // case. Any other text, including "" from a DBNull, throws FormatException and the
                // export is skipped. When the setting is false, Report_Date keeps its layout text.
                if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Date"].ToString()))
                    ReportDoc.DataDefinition.FormulaFields["Report_Date"].Text = "'" + "تاریخ گزارش :" + tarikh_shamsi.miladi_to_shamsi(DateTime.Now) + "'";

                // A fixed text goes into the Company formula for every report, whatever the
                // company tables hold.
                ReportDoc.DataDefinition.FormulaFields["Company"].Text = "'" + "نرم افزار حسابداری نمونه *** 09120000000" + "'";

                // Runs after the switch, so every layout, including the data-only ones, gets the
                // page-number flag.
                Page_Number_To_Report();

                // The PDF goes into a TempFile folder beside the executable. A fresh GUID name on
                // each call keeps two exports from writing to the same file.
                string path = Application.StartupPath + @"\TempFile";
                // A GUID string has no dot, so ChangeExtension just appends the extension. For
                // example, 1f2e3d4c-0000-4a5b-8c9d-112233445566 becomes
                // 1f2e3d4c-0000-4a5b-8c9d-112233445566.pdf.
                string a = Path.ChangeExtension(Guid.NewGuid().ToString(), ".pdf");

                // The folder is created on first use, so ExportToDisk has a directory to write
                // into.
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                path = Path.Combine(path, a);
                // Reached only when every earlier step succeeded. The full file path exists only
                // in this local variable.
                ReportDoc.ExportToDisk(ExportFormatType.PortableDocFormat, path);
            }
            catch (Exception Ex)
            {
                // Every failure above ends here. The exception message is shown right-aligned with
                // an OK button, and the form stays open with no PDF written.
                MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region All Function

        /// <summary>
        /// Writes the company header fields from the first row of the global company table. The
        /// picture reaches the report as a file path, not as bytes: the bytes are decoded into an
        /// Image and saved as a JPEG at Image\picture1.jpg under the application folder, and that
        /// path goes into Pic_Comp. When the picture column is empty, the file is not rewritten and
        /// Pic_Comp keeps its layout text.
        /// </summary>
        private void Send_Company_Information_To_Report()
        {
            // A DBNull value is not null, but its ToString is "". The second test is therefore the
            // one that skips an empty picture.
            if (ClassLayer.GlobalVars.dtCompany.Rows[0]["Pic_Comp"] != null && ClassLayer.GlobalVars.dtCompany.Rows[0]["Pic_Comp"].ToString() != "")
            {
                // The cast expects the column to hold a byte array; any other type throws
                // InvalidCastException, which Load's catch reports.
                pic_array = (byte[])ClassLayer.GlobalVars.dtCompany.Rows[0]["Pic_Comp"];
                ms = new MemoryStream(pic_array);
                pictureBox1.Image = Image.FromStream(ms);

                // Every report that shows a picture reads this one fixed file, so each call
                // replaces the previous JPEG.
                if (pictureBox1.Image != null)
                    pictureBox1.Image.Save(Application.StartupPath + @"\Image\picture1.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);

                // The path ends with the closing quote inside the verbatim string, giving a
                // literal of the form '<startup folder>\Image\picture1.jpg'. Backslashes pass
                // through unchanged.
                ReportDoc.DataDefinition.FormulaFields["Pic_Comp"].Text = "'" + Application.StartupPath + @"\Image\picture1.jpg'";
                // The stream is disposed only after the picture has been saved to disk and its
                // path handed to the report.
                ms.Dispose();
            }

            // These six fields are written even when there is no picture. Each value is the
            // column's ToString, so a DBNull becomes the empty literal ''.
            ReportDoc.DataDefinition.FormulaFields["Name_Comp"].Text =
                    "'" + ClassLayer.GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString() + "'";
            ReportDoc.DataDefinition.FormulaFields["Shenase_Comp"].Text =
                    "'" + ClassLayer.GlobalVars.dtCompany.Rows[0]["Shenase_Comp"].ToString() + "'";
            ReportDoc.DataDefinition.FormulaFields["Code_E_Comp"].Text =
                    "'" + ClassLayer.GlobalVars.dtCompany.Rows[0]["Code_E_Comp"].ToString() + "'";
            ReportDoc.DataDefinition.FormulaFields["Address1_Comp"].Text =
                    "'" + ClassLayer.GlobalVars.dtCompany.Rows[0]["Address1_Comp"].ToString() + "'";
            ReportDoc.DataDefinition.FormulaFields["Code_P_Comp"].Text =
                    "'" + ClassLayer.GlobalVars.dtCompany.Rows[0]["Code_P_Comp"].ToString() + "'";
            ReportDoc.DataDefinition.FormulaFields["Tell1_Comp"].Text =
                    "'" + ClassLayer.GlobalVars.dtCompany.Rows[0]["Tell1_Comp"].ToString() + "'";
        }
        /// <summary>
        /// Adds the Majzi1 and Majzi2 lines from the company table only when chkPrint_Majzi is
        /// true; when it is false, both formulas keep their layout text. The setting goes through
        /// Convert.ToBoolean on its string form, so anything other than True or False throws into
        /// Load's catch.
        /// </summary>
        private void Send_Company_Majzi_To_Report()
        {
            if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Majzi"].ToString()))
            {
                ReportDoc.DataDefinition.FormulaFields["Majzi1"].Text =
                    "'" + ClassLayer.GlobalVars.dtCompany.Rows[0]["Majzi1"].ToString() + "'";
                ReportDoc.DataDefinition.FormulaFields["Majzi2"].Text =
                    "'" + ClassLayer.GlobalVars.dtCompany.Rows[0]["Majzi2"].ToString() + "'";
            }
        }
        /// <summary>
        /// Fills the description field and the two counterpart fields. The description comes from
        /// settings and is written only when chkPrind_Desc1_Factor is true. The counterpart text
        /// comes from Query_Str1, and each of its '@' parts is written only when it is not empty.
        /// </summary>
        private void Send_Mnd_TarafHesab_To_Report()
        {
            // Only "\n" is replaced by "--". For example, "a\nb" becomes "a--b", while "a\r\nb"
            // becomes "a\r--b" because the carriage return stays.
            if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrind_Desc1_Factor"].ToString()))
                ReportDoc.DataDefinition.FormulaFields["Prind_Desc1_Factor"].Text =
                    "'" + ClassLayer.GlobalVars.dtSettings.Rows[0]["Prind_Desc1_Factor"].ToString().Replace("\n", "--") + "'";

            // An empty Query_Str1 skips both counterpart fields and leaves their layout text.
            if (Query_Str1 != "")
            {
                // Overwrites the shared arr, and a non-empty Query_Str1 needs at least one '@'.
                // "A@B" sets both fields, "A@" sets only Mnd_TarafHesab, and "@B" sets only
                // Mnd_Befor_TarafHesab. Text without '@' has a single part, so arr[1] throws and
                // Load's catch reports it.
                arr = Query_Str1.Split('@');

                if (arr[0].Length > 0)
                    ReportDoc.DataDefinition.FormulaFields["Mnd_TarafHesab"].Text =
                    "'" + arr[0] + "'";
                if (arr[1].Length > 0)
                    ReportDoc.DataDefinition.FormulaFields["Mnd_Befor_TarafHesab"].Text =
                    "'" + arr[1] + "'";
            }
        }
        /// <summary>
        /// The Page_Number formula receives the literal '1' when chkPrint_NumberPage is true and
        /// '0' otherwise, so it carries the setting and not a page count. Load calls it once after
        /// the switch, for every report.
        /// </summary>
        private void Page_Number_To_Report()
        {
            if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_NumberPage"].ToString()))
                ReportDoc.DataDefinition.FormulaFields["Page_Number"].Text =
                    "'" + "1" + "'";
            else
                ReportDoc.DataDefinition.FormulaFields["Page_Number"].Text =
                    "'" + "0" + "'";
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Sets up a maximized, centered, right-to-left window with a Tahoma 9pt font and key
        /// preview on, and wires frmReport_SendEmail_Load to the Load event. Without that wiring,
        /// no report would be built.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 459);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmReport_SendEmail";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmReport_SendEmail";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmReport_SendEmail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
