// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine.ReportDocument).
// It cannot read a .rpt layout: Load checks that the file is there (a missing file throws, as
// with the real engine) and keeps its name; loading again starts the report afresh. The report is
// then the data handed to SetDataSource and the formula values the code sets; the stand-in viewer
// shows them, and ExportToDisk writes them as a PDF (see ReportRenderer).
using System;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using CrystalDecisions.Shared;

[assembly: InternalsVisibleTo("CrystalDecisions.Windows.Forms")]

namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class ReportDocument
    {
        public ReportDocument()
        {
            DataDefinition = new DataDefinition();
            Subreports = new Subreports();
            DataSourceConnections = new DataSourceConnections();
        }

        /// <summary>The layout file last loaded; "" before Load.</summary>
        internal string FileName { get; private set; } = "";

        public DataDefinition DataDefinition { get; }

        /// <summary>The subreports of the layout. The stand-in reads no layout, so it holds none.</summary>
        public Subreports Subreports { get; }

        public DataSourceConnections DataSourceConnections { get; }

        /// <summary>The data the report shows, from the last SetDataSource.</summary>
        internal DataTable DataSource { get; private set; }

        internal bool IsLoaded => FileName != "";

        public void Load(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("Load report failed: " + filename, filename);
            FileName = filename;
            DataSource = null;
            DataDefinition.FormulaFields.Open();
        }

        public void SetDataSource(DataTable dataTable)
        {
            if (!IsLoaded)
                throw new InvalidOperationException("Load report failed: no report is loaded.");
            DataSource = dataTable;
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            if (!IsLoaded)
                throw new InvalidOperationException("Load report failed: no report is loaded.");
            ReportRenderer.WritePdf(this, fileName);
        }

        /// <summary>Closes the loaded report; the document can be loaded again.</summary>
        public void Close()
        {
            FileName = "";
            DataSource = null;
        }

        public void Dispose() => Close();
    }
}
