// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine: DataDefinition,
// FormulaFieldDefinitions, FormulaFieldDefinition, Subreports, DataSourceConnections).
using System;
using System.Collections.Generic;

namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class DataDefinition
    {
        internal DataDefinition()
        {
            FormulaFields = new FormulaFieldDefinitions();
        }

        public FormulaFieldDefinitions FormulaFields { get; }
    }

    /// <summary>
    /// The report's formula fields by name. Before a layout is loaded there are none and a name
    /// throws. The stand-in cannot read which fields a loaded layout defines, so once one is
    /// loaded a field comes into being when the code first names it.
    /// </summary>
    public partial class FormulaFieldDefinitions
    {
        private readonly List<FormulaFieldDefinition> fields = new List<FormulaFieldDefinition>();
        private bool open;

        /// <summary>A layout was loaded: the fields set for an earlier one are gone.</summary>
        internal void Open()
        {
            fields.Clear();
            open = true;
        }

        internal IList<FormulaFieldDefinition> Fields => fields;

        public FormulaFieldDefinition this[string fieldName]
        {
            get
            {
                FormulaFieldDefinition field = fields.Find(f => string.Equals(f.Name, fieldName, StringComparison.OrdinalIgnoreCase));
                if (field != null)
                    return field;
                if (!open)
                    throw new IndexOutOfRangeException("Invalid field name: " + fieldName);
                field = new FormulaFieldDefinition(fieldName);
                fields.Add(field);
                return field;
            }
        }
    }

    public partial class FormulaFieldDefinition
    {
        internal FormulaFieldDefinition(string name)
        {
            Name = name;
        }

        internal string Name { get; }

        /// <summary>The formula: the project sets string literals, such as "'text'".</summary>
        public string Text { get; set; } = "";

        /// <summary>The value a formula that is one string literal gives, else the formula itself.</summary>
        internal string Value
        {
            get
            {
                string text = Text.Trim();
                if (text.Length >= 2 && (text[0] == '\'' || text[0] == '"') && text[text.Length - 1] == text[0])
                    return text.Substring(1, text.Length - 2);
                return text;
            }
        }
    }

    /// <summary>The subreports of a layout by name. The stand-in reads no layout, so there are none.</summary>
    public partial class Subreports
    {
        private readonly List<ReportDocument> reports = new List<ReportDocument>();

        public int Count => reports.Count;

        public ReportDocument this[string subreportName]
        {
            get
            {
                ReportDocument report = reports.Find(r => string.Equals(System.IO.Path.GetFileName(r.FileName), subreportName, StringComparison.OrdinalIgnoreCase));
                if (report == null)
                    throw new IndexOutOfRangeException("Invalid subreport name: " + subreportName);
                return report;
            }
        }
    }

    /// <summary>The layout's own database connections. The data comes from SetDataSource instead.</summary>
    public partial class DataSourceConnections
    {
        /// <summary>The stand-in reads no layout, so there are no layout connections to drop.</summary>
        public void Clear()
        {
        }
    }
}
