// Stand-in for the Crystal Reports viewer (CrystalDecisions.Windows.Forms.CrystalReportViewer).
// It shows the report it is handed: the formula values the code set, one a line, above a
// read-only grid of the report's data table.
using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public partial class CrystalReportViewer : UserControl
    {
        private readonly Label formulaValues;
        private readonly DataGridView grid;
        private readonly float baseFontSize;
        private object reportSource;

        public CrystalReportViewer()
        {
            RightToLeft = RightToLeft.Yes;
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                RightToLeft = RightToLeft.Yes,
            };
            formulaValues = new Label { Dock = DockStyle.Top, AutoSize = true, RightToLeft = RightToLeft.Yes };
            Controls.Add(grid);
            Controls.Add(formulaValues);
            baseFontSize = Font.Size;
        }

        /// <summary>The page shown: -1 before a report is shown, 0 once it is.</summary>
        public int ActiveViewIndex { get; set; } = -1;

        /// <summary>The ReportDocument to show.</summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                var report = value as ReportDocument;
                var text = new System.Text.StringBuilder();
                if (report != null)
                    foreach (FormulaFieldDefinition formula in report.DataDefinition.FormulaFields.Fields)
                        if (formula.Value != "")
                            text.AppendLine(formula.Value);
                formulaValues.Text = text.ToString();
                grid.DataSource = report?.DataSource;
                ActiveViewIndex = report == null ? -1 : 0;
            }
        }

        /// <summary>Zooms to the given percent of the normal size.</summary>
        public void Zoom(int zoomLevel)
        {
            if (zoomLevel <= 0)
                return;
            var font = new Font(Font.FontFamily, baseFontSize * zoomLevel / 100f, Font.Style);
            grid.Font = font;
            formulaValues.Font = font;
        }
    }
}
