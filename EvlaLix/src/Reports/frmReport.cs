/*
 * Shows one of several Crystal Reports layouts in a viewer that fills the form, chosen by the page
 * key the caller passes. The constructor only stores the caller's DataTable, string array and key;
 * all the work happens in the Load handler. It loads the matching .rpt from under the startup
 * folder, binds the table, and copies array entries into named formula fields as quoted string
 * literals. It then sets the shared company-name, product and optional report-date fields before
 * handing the document to the viewer. Pic is called from the accounting cases to write the company
 * logo to disk and point a formula at that file.
 */
using FarsiMessageBox;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using ClassLayer;
using System.Drawing.Imaging;
using ClassLayer.Settings;

namespace EvlaLix.Reports
{
    public partial class frmReport : Form
    {
        /// <summary>
        /// Used only inside Pic to wrap the logo bytes; it is disposed there after the JPEG has
        /// been written.
        /// </summary>
        MemoryStream ms;
        /// <summary>
        /// dt is replaced by the caller's table in the constructor; dtSearch receives the
        /// company-name query result in frmReport_Load.
        /// </summary>
        System.Data.DataTable dt = new System.Data.DataTable(), dtSearch = new System.Data.DataTable();
        /// <summary>
        /// The constructor always overwrites this with the caller's array, so the caller's length
        /// is the one that matters. Each case reads fixed indexes: Mal reads up to arr[26] (27
        /// entries), the Kardeks cases up to arr[15], Bim up to arr[13], Kardeks_Khedmat up to
        /// arr[7]. A shorter array throws IndexOutOfRangeException, which the Load catch reports
        /// before closing the form.
        /// </summary>
        String[] arr = new string[35];
        /// <summary>
        /// Compared by the switch in frmReport_Load with exact, case-sensitive string matching.
        /// </summary>
        String Call_From_Page = "";
        byte [] pic_array = null;
        /// <summary>
        /// Used only by the Fish case, to run a plain select on tbl_MzyMostr.
        /// </summary>
        tbl_SalMaly_Class salMaly_class = new tbl_SalMaly_Class();
        tbl_Comp_Class company_class = new tbl_Comp_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        /// <summary>
        /// A single document per form; exactly one case loads it, and the shared steps after the
        /// switch then add the common formula fields.
        /// </summary>
        ReportDocument ReportDoc = new ReportDocument();
        /// <summary>
        /// Fields are assigned before InitializeComponent, which wires frmReport_Load. Load fires
        /// only when the form is shown, so the handler always sees the caller's values. The table
        /// is held by reference, not copied.
        /// </summary>
        public frmReport(System.Data.DataTable dt1, String[] arr1,String Call_From_Page1)
        {
            dt = dt1;
            arr = arr1;
            Call_From_Page = Call_From_Page1;
            InitializeComponent();
        }
        
        /// <summary>
        /// Runs once when the form first loads. Every step sits inside one try, so a missing .rpt,
        /// a missing formula name, a short array or an empty settings or company table all end in
        /// the same message box and Close.
        /// </summary>
        private void frmReport_Load(object sender, EventArgs e)
        {
            try
            {
            // A key that matches no case skips straight to the shared company and date steps
            // below, since there is no default branch.
            switch (Call_From_Page)
            {
                    // Maps arr[0] to the window title and arr[1]..arr[15] to the date range, item
                    // identifiers, warehouse and the quantity/amount pairs for opening, incoming,
                    // available, issued and closing stock.
                    case "Kardeks_Kala":
                        this.Text = arr[0];
                        // The first row of the settings table picks the folder: true loads from
                        // TaminKonandegan_Anbar_Farei, false from TaminKonandegan_Anbar. Only the
                        // two Kardeks_Kala cases consult this flag.
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"]))
                            ReportDoc.Load(Application.StartupPath + "\\Report\\TaminKonandegan_Anbar_Farei\\Kardeks.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + "\\Report\\TaminKonandegan_Anbar\\Kardeks.rpt");
                        ReportDoc.SetDataSource(dt);
                        // Each value is wrapped in single quotes so the formula text is a Crystal
                        // string literal; for example, arr[1] = "Pen" becomes the formula text
                        // 'Pen'.
                        ReportDoc.DataDefinition.FormulaFields["Az_Date_To_Date"].Text = "'" + arr[1] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Name_Kala"].Text = "'" + arr[2] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Code_Kala"].Text = "'" + arr[3] + "'";
                        ReportDoc.DataDefinition.FormulaFields["BarCode_Kala"].Text = "'" + arr[4] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Anbar"].Text = "'" + arr[5] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_AvalDore"].Text = "'" + arr[6] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_AvalDore"].Text = "'" + arr[7] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_Varede"].Text = "'" + arr[8] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Varede"].Text = "'" + arr[9] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_Amade_Forosh"].Text = "'" + arr[10] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Amade_Forosh"].Text = "'" + arr[11] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_Sadere"].Text = "'" + arr[12] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Sadere"].Text = "'" + arr[13] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_PayanDore"].Text = "'" + arr[14] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_PayanDore"].Text = "'" + arr[15] + "'";
                        // Prefixes a fixed Persian label to the global fiscal-year title, so this
                        // field does not depend on arr.
                        ReportDoc.DataDefinition.FormulaFields["SalMaly"].Text = "'سال مالی :" + GlobalVars.Global_Title_SalMaly + "'";
                        break;
                    // Same index mapping as Kardeks_Kala; only the file name differs
                    // (Kardeks1.rpt).
                    case "Kardeks_Kala1":
                        this.Text = arr[0];
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"]))
                            ReportDoc.Load(Application.StartupPath + "\\Report\\TaminKonandegan_Anbar_Farei\\Kardeks1.rpt");
                        else
                            ReportDoc.Load(Application.StartupPath + "\\Report\\TaminKonandegan_Anbar\\Kardeks1.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Az_Date_To_Date"].Text = "'" + arr[1] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Name_Kala"].Text = "'" + arr[2] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Code_Kala"].Text = "'" + arr[3] + "'";
                        ReportDoc.DataDefinition.FormulaFields["BarCode_Kala"].Text = "'" + arr[4] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Anbar"].Text = "'" + arr[5] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_AvalDore"].Text = "'" + arr[6] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_AvalDore"].Text = "'" + arr[7] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_Varede"].Text = "'" + arr[8] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Varede"].Text = "'" + arr[9] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_Amade_Forosh"].Text = "'" + arr[10] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Amade_Forosh"].Text = "'" + arr[11] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_Sadere"].Text = "'" + arr[12] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Sadere"].Text = "'" + arr[13] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_PayanDore"].Text = "'" + arr[14] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_PayanDore"].Text = "'" + arr[15] + "'";
                        ReportDoc.DataDefinition.FormulaFields["SalMaly"].Text = "'سال مالی :" + GlobalVars.Global_Title_SalMaly + "'";
                        break;
                    // Reads only arr[0]..arr[5] and always loads from TaminKonandegan_Anbar,
                    // whatever chkPrint_Farei says.
                    case "Bah_T_Shode":     //گزارش بهای تمام شده فعلی
                        this.Text = arr[0];
                        ReportDoc.Load(Application.StartupPath + "\\Report\\TaminKonandegan_Anbar\\Bah_T_Shode.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Az_Date_To_Date"].Text = "'" + arr[1] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Name_Kala"].Text = "'" + arr[2] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Code_Kala"].Text = "'" + arr[3] + "'";
                        ReportDoc.DataDefinition.FormulaFields["BarCode_Kala"].Text = "'" + arr[4] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Anbar"].Text = "'" + arr[5] + "'";                        
                        ReportDoc.DataDefinition.FormulaFields["SalMaly"].Text = "'سال مالی :" + GlobalVars.Global_Title_SalMaly + "'";                        
                        break;
                    // Identical to Bah_T_Shode except that it loads Bah_T_Shode1.rpt.
                    case "Bah_T_Shode1":        //گزارش بهای تمام شده قطعی
                        this.Text = arr[0];
                        ReportDoc.Load(Application.StartupPath + "\\Report\\TaminKonandegan_Anbar\\Bah_T_Shode1.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Az_Date_To_Date"].Text = "'" + arr[1] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Name_Kala"].Text = "'" + arr[2] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Code_Kala"].Text = "'" + arr[3] + "'";
                        ReportDoc.DataDefinition.FormulaFields["BarCode_Kala"].Text = "'" + arr[4] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Anbar"].Text = "'" + arr[5] + "'";
                        ReportDoc.DataDefinition.FormulaFields["SalMaly"].Text = "'سال مالی :" + GlobalVars.Global_Title_SalMaly + "'";
                        break;
                    // Uses the same arr[1]..arr[15] formula mapping as the Kardeks_Kala cases,
                    // with a fixed folder.
                    case "Kardeks_Kholase":
                        this.Text = arr[0];
                            ReportDoc.Load(Application.StartupPath + "\\Report\\TaminKonandegan_Anbar\\Kardeks_Kholase.rpt");
                        ReportDoc.DataDefinition.FormulaFields["Az_Date_To_Date"].Text = "'" + arr[1] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Name_Kala"].Text = "'" + arr[2] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Code_Kala"].Text = "'" + arr[3] + "'";
                        ReportDoc.DataDefinition.FormulaFields["BarCode_Kala"].Text = "'" + arr[4] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Anbar"].Text = "'" + arr[5] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_AvalDore"].Text = "'" + arr[6] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_AvalDore"].Text = "'" + arr[7] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_Varede"].Text = "'" + arr[8] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Varede"].Text = "'" + arr[9] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_Amade_Forosh"].Text = "'" + arr[10] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Amade_Forosh"].Text = "'" + arr[11] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_Sadere"].Text = "'" + arr[12] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Sadere"].Text = "'" + arr[13] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_PayanDore"].Text = "'" + arr[14] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_PayanDore"].Text = "'" + arr[15] + "'";
                        ReportDoc.DataDefinition.FormulaFields["SalMaly"].Text = "'سال مالی :" + GlobalVars.Global_Title_SalMaly + "'";
                        break;
                    // Hesabdary layout whose only case-specific formula is Ta_Tarikh from arr[1];
                    // it also calls Pic to set the logo field.
                    case "Sod_Ziyan":
                        this.Text = arr[0];
                        ReportDoc.Load(Application.StartupPath + "\\Report\\Hesabdary\\Sod_Ziyan.rpt");
                        ReportDoc.DataDefinition.FormulaFields["Ta_Tarikh"].Text = "'" + arr[1] + "'";
                        ReportDoc.SetDataSource(dt);
                        // Only the Sod_Ziyan and SoldalinName cases call Pic, so only those layouts
                        // get the Pic_Comp field.
                        Pic();
                        break;
                    // Comparative layout: arr[1] and arr[2] become Year1 and Year2, and Pic
                    // supplies the logo.
                    case "Sod_Ziyan_Mogayesei":
                        this.Text = arr[0];
                        ReportDoc.Load(Application.StartupPath + "\\Report\\Hesabdary\\Sod_Ziyan_Mogayesei.rpt");
                        ReportDoc.DataDefinition.FormulaFields["Year1"].Text = "'" + arr[1] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Year2"].Text = "'" + arr[2] + "'";
                        ReportDoc.SetDataSource(dt);
                        Pic();
                        break;
                    // Service ledger: arr[1]..arr[3] give the date range, name and code, and
                    // arr[4]..arr[7] give the issued quantity/amount and the B_ variants.
                    case "Kardeks_Khedmat":
                        this.Text = arr[0];
                        ReportDoc.Load(Application.StartupPath + "\\Report\\TaminKonandegan_Anbar\\Kardeks_Khedmat.rpt");
                        ReportDoc.SetDataSource(dt);
                        ReportDoc.DataDefinition.FormulaFields["Az_Date_To_Date"].Text = "'" + arr[1] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Name_Khedmat"].Text = "'" + arr[2] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Cde_Khedmat"].Text = "'" + arr[3] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Megdar_Sadere"].Text = "'" + arr[4] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Sadere"].Text = "'" + arr[5] + "'";
                        ReportDoc.DataDefinition.FormulaFields["B_Megdar_Sadere"].Text = "'" + arr[6] + "'";
                        ReportDoc.DataDefinition.FormulaFields["B_Mablagh_Sadere"].Text = "'" + arr[7] + "'";
                        ReportDoc.DataDefinition.FormulaFields["SalMaly"].Text = "'سال مالی :" + GlobalVars.Global_Title_SalMaly + "'";
                        break;
                    // The key Tarazname loads SoldalinName.rpt, so the key and the file name
                    // differ here.
                    case "Tarazname":
                        this.Text = arr[0];
                        ReportDoc.Load(Application.StartupPath + "\\Report\\Hesabdary\\SoldalinName.rpt");
                        ReportDoc.DataDefinition.FormulaFields["Ta_Tarikh"].Text = "'" + arr[1] + "'";
                        ReportDoc.SetDataSource(dt);
                        Pic();
                        break;
                    // Comparative trial-balance layout; it mirrors Sod_Ziyan_Mogayesei with
                    // Year1/Year2 from arr[1]/arr[2] and a call to Pic.
                    case "SoldalinName_Mogayesei":
                        this.Text = arr[0];
                        ReportDoc.Load(Application.StartupPath + "\\Report\\Hesabdary\\SoldalinName_Mogayesei.rpt");
                        ReportDoc.DataDefinition.FormulaFields["Year1"].Text = "'" + arr[1] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Year2"].Text = "'" + arr[2] + "'";
                        ReportDoc.SetDataSource(dt);
                        Pic();
                        break;
                    // Hogog layout: arr[1]..arr[13] carry the title, workshop name/code, month,
                    // year, headcounts and the payroll and insurance totals.
                    case "Bim":
                        this.Text = arr[0];
                        ReportDoc.Load(Application.StartupPath + "\\Report\\Hogog\\Bim.rpt");
                        ReportDoc.DataDefinition.FormulaFields["Title"].Text = "'" + arr[1] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Name_Kargah"].Text = "'" + arr[2] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Code_Kargah"].Text = "'" + arr[3] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mah"].Text = "'" + arr[4] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Sal"].Text = "'" + arr[5] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Jam_Nafar"].Text = "'" + arr[6] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mard"].Text = "'" + arr[7] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Zan"].Text = "'" + arr[8] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Jam_Hogog"].Text = "'" + arr[9] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Jam_Bime_Karfarma"].Text = "'" + arr[10] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Jam_Bime_Karkonan"].Text = "'" + arr[11] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Jam_Bime_Bikary"].Text = "'" + arr[12] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Jam_Bime_Mashagel"].Text = "'" + arr[13] + "'";
                        ReportDoc.SetDataSource(dt);
                        break;
                    // The widest mapping here; it reads arr[1]..arr[26], so the caller's array
                    // needs at least 27 entries.
                    case "Mal":
                        this.Text = arr[0];
                        ReportDoc.Load(Application.StartupPath + "\\Report\\Hogog\\Mal.rpt");
                        ReportDoc.DataDefinition.FormulaFields["Mah"].Text = "'" + arr[1] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Sal"].Text = "'" + arr[2] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Shomare_Parvande_Tfn"].Text = "'" + arr[3] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Code_Egtesadi"].Text = "'" + arr[4] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Code_Posti"].Text = "'" + arr[5] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Name_Kargah"].Text = "'" + arr[6] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Code_Shobe_Malyat"].Text = "'" + arr[7] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Address"].Text = "'" + arr[8] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Tell"].Text = "'" + arr[9] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Tarikh_Takhsis"].Text = "'" + arr[10] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Tedad_Koll_Karkonan"].Text = "'" + arr[11] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Tedad_Karkonan_Khareji"].Text = "'" + arr[12] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Adad"].Text = "'" + arr[13] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Mablagh_Horof"].Text = "'" + arr[14] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Seryal_Check"].Text = "'" + arr[15] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Seryal_Check"].Text = "'" + arr[16] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Tarikh_Check"].Text = "'" + arr[17] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Shomare_Hesab"].Text = "'" + arr[18] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Bankk"].Text = "'" + arr[19] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Banch_Bank"].Text = "'" + arr[20] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Jam_Hogog_Takhsisi1"].Text = "'" + arr[21] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Jam_Hogog_Takhsisi2"].Text = "'" + arr[22] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Jam_Hogog_Mashmol1"].Text = "'" + arr[23] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Jam_Hogog_Mashmol2"].Text = "'" + arr[24] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Jam_Malyat_Motalege1"].Text = "'" + arr[25] + "'";
                        ReportDoc.DataDefinition.FormulaFields["Jam_Malyat_Motalege2"].Text = "'" + arr[26] + "'";
                        ReportDoc.SetDataSource(dt);
                        break;
                    // The only case that fetches its own data. Three extra tables feed the
                    // subreports, and dt feeds the main report.
                    case "Fish":
                        this.Text = arr[0];
                        DataTable dt_Fish_mzy = new DataTable();
                        DataTable dt_Fish_Kos = new DataTable();
                        DataTable dt_Fish_Hag = new DataTable();
                        // Both calls pass the procedure name, a mode string, 0, the global
                        // fiscal-year id, one caller value (arr[2], then arr[3]) and a caller tag.
                        dt_Fish_mzy = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_Hog", "Fish_Mzy_GMzy", 0, GlobalVars.Global_ID_tbl_SalMaly, arr[2],"frmReport_Hog");
                        dt_Fish_Kos = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_Hog", "Fish_Kos_GKos",0,GlobalVars.Global_ID_tbl_SalMaly, arr[3],"frmReport_Hog");
                        // Produces one row per tbl_MzyMostr record, each with the constant Mablagh
                        // 100 and Code_TarafHesab 1.
                        dt_Fish_Hag = salMaly_class.select("select Nam_MzyMostr,Cod_MzyMostr,100 as Mablagh,1 as Code_TarafHesab from tbl_MzyMostr");
                        ReportDoc.Load(Application.StartupPath + "\\Report\\Hogog\\Fish.rpt");
                        this.ReportDoc.DataSourceConnections.Clear();
                        ReportDoc.Load(Application.StartupPath + "\\Report\\Hogog\\Fish.rpt");
                        // Only Yearr is set from arr here; arr[2] and arr[3] were used above as
                        // query arguments.
                        ReportDoc.DataDefinition.FormulaFields["Yearr"].Text = "'" + arr[1] + "'";
                        // Subreports are bound by name, so these three names must match subreports
                        // inside Fish.rpt. A layout with no subreports skips the binding entirely.
                        if (this.ReportDoc.Subreports.Count > 0)
                        {
                            ReportDoc.Subreports["Fish_Mzy.rpt"].SetDataSource(dt_Fish_mzy);
                            ReportDoc.Subreports["Fish_Kos.rpt"].SetDataSource(dt_Fish_Kos);
                            ReportDoc.Subreports["Fish_SayerKos.rpt"].SetDataSource(dt_Fish_Hag);
                        }
                        // The main table is bound after the subreports.
                        ReportDoc.SetDataSource(dt);
                        break;
                    }
                // Reads the company id from the first row of the global company table and formats
                // it as Int64, so the query text carries only digits. An empty result makes
                // Rows[0] on the next line throw into the catch.
                dtSearch = company_class.select("select Name_Comp from tbl_Comp where ID_tbl_Comp=" + Convert.ToInt64(GlobalVars.dtCompany.Rows[0]["ID_tbl_Comp"]).ToString() + "");
                // Every layout a case loads must define Company_Name and Company (and Report_Date
                // when dates are enabled); a missing field name throws and is reported by the
                // catch.
                ReportDoc.DataDefinition.FormulaFields["Company_Name"].Text = "'" + dtSearch.Rows[0]["Name_Comp"].ToString() + "'";
                ReportDoc.DataDefinition.FormulaFields["Company"].Text = "'نرم افزار حسابداری نمونه *** 09120000000'";
                // Convert.ToBoolean parses the text "True"/"False" case-insensitively; any other
                // text throws FormatException.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Date"].ToString()))
                {
                    // Today's date is converted by ShamsiDate.miladi_to_shamsi and shown after a
                    // fixed Persian label. When the setting is false, Report_Date keeps whatever
                    // text the layout defines.
                    ReportDoc.DataDefinition.FormulaFields["Report_Date"].Text = "'تاریخ گزارش :" + tarikh_shamsi.miladi_to_shamsi(DateTime.Now) + "'";
                }
                // The source is assigned after every formula has been set, so the viewer renders
                // the final values.
                crystalReportViewer1.ReportSource = ReportDoc;
                crystalReportViewer1.Zoom(100);
            }
            catch (Exception Error)
            {
                // Shows the exception text in a right-aligned message box. Calling Close from
                // inside Load ends the form rather than leaving an empty viewer open.
                FarsiMessageBox.MsgBox.ShowMessage(0, Error.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Close();
            }
        }
        /// <summary>
        /// Called from the Sod_Ziyan, Sod_Ziyan_Mogayesei, Tarazname and SoldalinName_Mogayesei
        /// cases. It turns the company logo bytes into a JPEG file and stores that file path in the
        /// Pic_Comp formula.
        /// </summary>
        void Pic()
        {
            // A database null prints as an empty string, so the ToString check also skips DBNull.
            // In that case Pic_Comp is left unchanged.
            if (GlobalVars.dtCompany.Rows[0]["Pic_Comp"] != null && GlobalVars.dtCompany.Rows[0]["Pic_Comp"].ToString() != "")
            {
                // The cast assumes the column holds a byte array; any other type throws
                // InvalidCastException, which the Load catch reports.
                pic_array = (byte[])GlobalVars.dtCompany.Rows[0]["Pic_Comp"];
                ms = new System.IO.MemoryStream(pic_array);
                PictureBox pic = new PictureBox();
                // Image.FromStream needs its stream open while the image is used, which is why
                // Save comes before ms.Dispose below.
                pic.Image = Image.FromStream(ms);
                if (pic.Image != null)
                    pic.Image.Save(Application.StartupPath + "\\Image\\picture1.jpg", ImageFormat.Jpeg);
                // The formula receives the file path as a quoted string literal, in the same way
                // as the arr values in frmReport_Load.
                ReportDoc.DataDefinition.FormulaFields["Pic_Comp"].Text = "'" + Application.StartupPath + "\\Image\\picture1.jpg" + "'";
                ms.Dispose();
            }
        }

    }
}
