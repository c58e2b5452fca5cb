using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using ClassLayer;
using ClassLayer.Settings;

namespace EvlaLix.Reports
{
    /// <summary>
    /// Shows one printed form or list: the layout named by Call_From_Page (Call_From_Page + ".rpt"
    /// under the Report folder of the startup path) bound to the table the caller built.
    /// </summary>
    public partial class frmReport_Factor : Form
    {
        DataTable dt = new DataTable(), dtSearch = new DataTable();
        /// <summary>
        /// The window title, also passed to the layout as Title.
        /// </summary>
        string Self_Query = "";
        /// <summary>
        /// Two texts the caller adds to the printout (for example the search conditions, the
        /// amount in words or the column count); the layout reads them as Query_Str1 and
        /// Query_Str2.
        /// </summary>
        string Query_Str1 = "";
        string Query_Str2 = "";
        /// <summary>
        /// The layout key, e.g. "Sanad1", "RAnbar_A4" or "frmSoldalin".
        /// </summary>
        string Call_From_Page = "";
        tbl_Comp_Class company_class = new tbl_Comp_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        ReportDocument ReportDoc = new ReportDocument();

        public frmReport_Factor(DataTable dt1, string Self_Query1, string Query_Str11, string Query_Str22, string Call_From_Page1)
        {
            dt = dt1;
            Self_Query = Self_Query1;
            Query_Str1 = Query_Str11;
            Query_Str2 = Query_Str22;
            Call_From_Page = Call_From_Page1;
            InitializeComponent();
        }

        /// <summary>
        /// The layouts stand in the module folders under Report (Hesabdary, Hogog,
        /// TaminKonandegan_Anbar, ...); with chkPrint_Farei on, a layout in a "_Farei" folder is
        /// taken first. A key with no layout file gives the path under Report itself, and Load then
        /// reports the missing file.
        /// </summary>
        private string Report_File()
        {
            string folder = Application.StartupPath + "\\Report";
            string name = Call_From_Page + ".rpt";
            if (Directory.Exists(folder))
            {
                string[] files = Directory.GetFiles(folder, name, SearchOption.AllDirectories);
                bool Farei = Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"].ToString());
                foreach (string file in files)
                    if (Farei == Path.GetDirectoryName(file).EndsWith("_Farei"))
                        return file;
                if (files.Length > 0)
                    return files[0];
            }
            return folder + "\\" + name;
        }

        private void frmReport_Factor_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = Self_Query;
                ReportDoc.Load(Report_File());
                ReportDoc.SetDataSource(dt);
                ReportDoc.DataDefinition.FormulaFields["Title"].Text = "'" + Self_Query + "'";
                ReportDoc.DataDefinition.FormulaFields["Query_Str1"].Text = "'" + Query_Str1 + "'";
                ReportDoc.DataDefinition.FormulaFields["Query_Str2"].Text = "'" + Query_Str2 + "'";
                ReportDoc.DataDefinition.FormulaFields["SalMaly"].Text = "'سال مالی :" + GlobalVars.Global_Title_SalMaly + "'";
                dtSearch = company_class.select("select Name_Comp from tbl_Comp where ID_tbl_Comp=" + Convert.ToInt64(GlobalVars.dtCompany.Rows[0]["ID_tbl_Comp"]).ToString() + "");
                ReportDoc.DataDefinition.FormulaFields["Company_Name"].Text = "'" + dtSearch.Rows[0]["Name_Comp"].ToString() + "'";
                ReportDoc.DataDefinition.FormulaFields["Company"].Text = "'نرم افزار حسابداری نمونه *** 09120000000'";
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Date"].ToString()))
                    ReportDoc.DataDefinition.FormulaFields["Report_Date"].Text = "'تاریخ گزارش :" + tarikh_shamsi.miladi_to_shamsi(DateTime.Now) + "'";
                crystalReportViewer1.ReportSource = ReportDoc;
                crystalReportViewer1.Zoom(100);
            }
            catch (Exception Error)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Error.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Close();
            }
        }
    }
}
