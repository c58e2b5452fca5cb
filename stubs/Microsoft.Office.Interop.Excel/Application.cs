// Stand-in for the Excel object model (Microsoft.Office.Interop.Excel: _Application, Application,
// Workbooks). No Excel runs here: a workbook is kept in memory, Workbook.SaveAs writes it as an
// .xlsx file, and Workbooks.Open reads the plain cell values of an .xlsx file.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface _Application
    {
        Workbooks Workbooks { get; }
        bool Visible { get; set; }
        void Quit();
    }

    public partial class Application : _Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; }

        /// <summary>There is no Excel window to show; the flag is only kept.</summary>
        public bool Visible { get; set; }

        /// <summary>Closes the open workbooks; what is not saved is lost.</summary>
        public void Quit()
        {
            Workbooks.Close();
        }
    }

    public partial class Workbooks
    {
        private readonly System.Collections.Generic.List<Workbook> workbooks = new System.Collections.Generic.List<Workbook>();

        internal Workbooks()
        {
        }

        /// <summary>Adds a new workbook with one empty sheet.</summary>
        public Workbook Add(object Template = null)
        {
            var workbook = new Workbook();
            workbooks.Add(workbook);
            return workbook;
        }

        /// <summary>Opens an .xlsx file: its sheets with their cell values.</summary>
        public Workbook Open(string Filename)
        {
            var workbook = new Workbook(Filename);
            workbooks.Add(workbook);
            return workbook;
        }

        internal void Close()
        {
            workbooks.Clear();
        }
    }
}
