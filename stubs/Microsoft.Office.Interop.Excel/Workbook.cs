// Stand-in for the Excel object model (Microsoft.Office.Interop.Excel: _Workbook, Workbook,
// XlSaveAsAccessMode). SaveAs writes the workbook's sheets as an Office Open XML (.xlsx) file;
// Workbooks.Open reads the sheets' plain cell values (shared and inline strings, numbers, booleans)
// from one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode
    {
        xlExclusive = 3,
    }

    public partial interface _Workbook
    {
        Worksheet ActiveSheet { get; }
        void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local);
    }

    public partial class Workbook : _Workbook
    {
        private static readonly XNamespace main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private readonly List<Worksheet> sheets = new List<Worksheet>();
        private readonly int activeSheet;

        internal Workbook()
        {
            sheets.Add(new Worksheet("Sheet1"));
        }

        /// <summary>Reads an .xlsx file: each sheet in the workbook's order, and the sheet it was left on.</summary>
        internal Workbook(string fileName)
        {
            XNamespace relationship = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            using (ZipArchive archive = ZipFile.OpenRead(fileName))
            {
                XDocument workbook = ReadEntry(archive, "xl/workbook.xml");
                XDocument relationships = ReadEntry(archive, "xl/_rels/workbook.xml.rels");
                XDocument sharedStringsXml = ReadEntry(archive, "xl/sharedStrings.xml");
                List<string> sharedStrings = sharedStringsXml == null ? new List<string>()
                    : sharedStringsXml.Root.Elements(main + "si").Select(Text).ToList();
                foreach (XElement sheet in workbook.Root.Element(main + "sheets").Elements(main + "sheet"))
                {
                    string id = (string)sheet.Attribute(relationship + "id");
                    string target = (string)relationships.Root.Elements().First(element => (string)element.Attribute("Id") == id).Attribute("Target");
                    var worksheet = new Worksheet((string)sheet.Attribute("name"));
                    int rowNumber = 0;
                    foreach (XElement row in ReadEntry(archive, target.StartsWith("/") ? target.Substring(1) : "xl/" + target)
                        .Root.Element(main + "sheetData").Elements(main + "row"))
                    {
                        rowNumber = (int?)row.Attribute("r") ?? rowNumber + 1;
                        int columnNumber = 0;
                        foreach (XElement cell in row.Elements(main + "c"))
                        {
                            string reference = (string)cell.Attribute("r");
                            columnNumber = reference == null ? columnNumber + 1 : ColumnNumber(reference);
                            worksheet.SetValue(rowNumber, columnNumber, CellValue(cell, sharedStrings));
                        }
                    }
                    sheets.Add(worksheet);
                }
                activeSheet = (int?)workbook.Root.Element(main + "bookViews")?.Element(main + "workbookView")?.Attribute("activeTab") ?? 0;
            }
        }

        public Worksheet ActiveSheet => sheets[activeSheet];

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            string fileName = Convert.ToString(Filename);
            if (File.Exists(fileName))
                File.Delete(fileName);
            using (ZipArchive archive = ZipFile.Open(fileName, ZipArchiveMode.Create))
            {
                var overrides = new StringBuilder();
                var workbookSheets = new StringBuilder();
                var relationships = new StringBuilder();
                for (int i = 1; i <= sheets.Count; i++)
                {
                    overrides.Append("<Override PartName=\"/xl/worksheets/sheet" + i + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>");
                    workbookSheets.Append("<sheet name=\"" + SecurityElement.Escape(sheets[i - 1].Name) + "\" sheetId=\"" + i + "\" r:id=\"rId" + i + "\"/>");
                    relationships.Append("<Relationship Id=\"rId" + i + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet" + i + ".xml\"/>");
                    WriteEntry(archive, "xl/worksheets/sheet" + i + ".xml", SheetXml(sheets[i - 1]));
                }
                WriteEntry(archive, "[Content_Types].xml",
                    "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>" +
                    "<Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" +
                    overrides + "</Types>");
                WriteEntry(archive, "_rels/.rels",
                    "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/>" +
                    "</Relationships>");
                WriteEntry(archive, "xl/workbook.xml",
                    "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                    "<sheets>" + workbookSheets + "</sheets></workbook>");
                WriteEntry(archive, "xl/_rels/workbook.xml.rels",
                    "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" + relationships + "</Relationships>");
            }
        }

        private static void WriteEntry(ZipArchive archive, string name, string xml)
        {
            using (var writer = new StreamWriter(archive.CreateEntry(name).Open(), new UTF8Encoding(false)))
                writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n" + xml);
        }

        private static XDocument ReadEntry(ZipArchive archive, string name)
        {
            ZipArchiveEntry entry = archive.GetEntry(name);
            if (entry == null)
                return null;
            using (Stream stream = entry.Open())
                return XDocument.Load(stream);
        }

        /// <summary>A string item's text: its runs joined, without phonetic hints.</summary>
        private static string Text(XElement item)
        {
            return string.Concat(item.Descendants(main + "t").Where(text => text.Parent.Name != main + "rPh").Select(text => text.Value));
        }

        /// <summary>A cell's value as Value2 gives it: text, a double, a bool, or null when it has none.</summary>
        private static object CellValue(XElement cell, List<string> sharedStrings)
        {
            string type = (string)cell.Attribute("t");
            if (type == "inlineStr")
                return Text(cell.Element(main + "is"));
            string value = (string)cell.Element(main + "v");
            if (value == null)
                return null;
            switch (type)
            {
                case "s": return sharedStrings[int.Parse(value, CultureInfo.InvariantCulture)];
                case "b": return value == "1";
                case "str":
                case "e":
                case "d": return value;
                default: return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>The column of a cell reference: B12 → 2, AA3 → 27.</summary>
        private static int ColumnNumber(string reference)
        {
            int column = 0;
            foreach (char letter in reference.TakeWhile(char.IsLetter))
                column = column * 26 + char.ToUpperInvariant(letter) - 'A' + 1;
            return column;
        }

        /// <summary>The sheet's cells, row by row; numbers as numbers, everything else as text.</summary>
        private static string SheetXml(Worksheet sheet)
        {
            var xml = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            foreach (KeyValuePair<int, SortedDictionary<int, object>> row in sheet.Rows)
            {
                xml.Append("<row r=\"" + row.Key + "\">");
                foreach (KeyValuePair<int, object> cell in row.Value)
                {
                    string reference = ColumnName(cell.Key) + row.Key;
                    object value = cell.Value;
                    if (value == null)
                        continue;
                    if (value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint ||
                        value is long || value is ulong || value is float || value is double || value is decimal)
                        xml.Append("<c r=\"" + reference + "\"><v>" + Convert.ToString(value, CultureInfo.InvariantCulture) + "</v></c>");
                    else
                        xml.Append("<c r=\"" + reference + "\" t=\"inlineStr\"><is><t xml:space=\"preserve\">" +
                            SecurityElement.Escape(Convert.ToString(value, CultureInfo.InvariantCulture)) + "</t></is></c>");
                }
                xml.Append("</row>");
            }
            return xml.Append("</sheetData></worksheet>").ToString();
        }

        /// <summary>1 → A, 26 → Z, 27 → AA.</summary>
        private static string ColumnName(int column)
        {
            string name = "";
            for (; column > 0; column = (column - 1) / 26)
                name = (char)('A' + (column - 1) % 26) + name;
            return name;
        }
    }
}
