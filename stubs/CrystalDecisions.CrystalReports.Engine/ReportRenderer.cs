// Stand-in for the Crystal Reports engine's renderer: draws a report (its formula values, then
// its data table as a grid) on A4 pages with System.Drawing, and writes the pages into a PDF,
// one JPEG image a page.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class ReportRenderer
    {
        // A4 at 96 dots per inch, and the PDF page size in points.
        private const int PageWidth = 794, PageHeight = 1123, Margin = 40, RowHeight = 22;
        private const double PointsPerDot = 72.0 / 96.0;

        /// <summary>
        /// Pages are built only from the non-empty formula values and the DataSource table's column
        /// names and cells, in fixed Tahoma 8 rows. The report's designed sections, field
        /// positions, fonts and grouping play no part here, unlike Crystal Reports, which lays out
        /// each page from the report design.
        /// </summary>
        internal static List<Bitmap> RenderPages(ReportDocument report)
        {
            var pages = new List<Bitmap>();
            var lines = new List<string>();
            foreach (FormulaFieldDefinition formula in report.DataDefinition.FormulaFields.Fields)
                if (formula.Value != "")
                    lines.Add(formula.Value);
            DataTable table = report.DataSource;
            int columnCount = table == null ? 0 : table.Columns.Count;
            int columnWidth = columnCount == 0 ? 0 : (PageWidth - 2 * Margin) / columnCount;
            int row = -1;  // -1 is the header row
            int line = 0;
            using (var font = new Font("Tahoma", 8f))
            using (var format = new StringFormat(StringFormatFlags.DirectionRightToLeft) { Trimming = StringTrimming.EllipsisCharacter })
            {
                do
                {
                    var page = new Bitmap(PageWidth, PageHeight);
                    pages.Add(page);
                    using (Graphics graphics = Graphics.FromImage(page))
                    {
                        graphics.Clear(Color.White);
                        int y = Margin;
                        for (; line < lines.Count && y + RowHeight <= PageHeight - Margin; line++, y += RowHeight)
                            graphics.DrawString(lines[line], font, Brushes.Black, new RectangleF(Margin, y, PageWidth - 2 * Margin, RowHeight), format);
                        for (; table != null && row < table.Rows.Count && y + RowHeight <= PageHeight - Margin; row++, y += RowHeight)
                        {
                            for (int column = 0; column < columnCount; column++)
                            {
                                // Right to left: the first column stands at the right.
                                var cell = new Rectangle(PageWidth - Margin - (column + 1) * columnWidth, y, columnWidth, RowHeight);
                                string text = row < 0 ? table.Columns[column].ColumnName : Convert.ToString(table.Rows[row][column]);
                                if (row < 0)
                                    graphics.FillRectangle(Brushes.Gainsboro, cell);
                                graphics.DrawRectangle(Pens.Gray, cell);
                                graphics.DrawString(text, font, Brushes.Black, cell, format);
                            }
                        }
                    }
                }
                while (line < lines.Count || (table != null && row < table.Rows.Count));
            }
            return pages;
        }

        internal static void WritePdf(ReportDocument report, string fileName)
        {
            List<Bitmap> pages = RenderPages(report);
            var images = new List<byte[]>();
            foreach (Bitmap page in pages)
            {
                using (var jpeg = new MemoryStream())
                {
                    page.Save(jpeg, ImageFormat.Jpeg);
                    images.Add(jpeg.ToArray());
                }
                page.Dispose();
            }
            using (var file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                WritePdf(file, images);
        }

        /// <summary>A PDF whose pages each show one JPEG image over the whole page.</summary>
        private static void WritePdf(Stream output, List<byte[]> images)
        {
            var offsets = new List<long>();
            Encoding ascii = Encoding.ASCII;
            Action<string> write = text => { byte[] bytes = ascii.GetBytes(text); output.Write(bytes, 0, bytes.Length); };
            Action<int, string> beginObject = (number, text) => { offsets.Add(output.Position); write(number + " 0 obj\n" + text); };
            string width = (PageWidth * PointsPerDot).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
            string height = (PageHeight * PointsPerDot).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);

            write("%PDF-1.4\n");
            beginObject(1, "<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
            var kids = new StringBuilder();
            for (int i = 0; i < images.Count; i++)
                kids.Append(3 + 3 * i).Append(" 0 R ");
            beginObject(2, "<< /Type /Pages /Kids [" + kids + "] /Count " + images.Count + " >>\nendobj\n");
            for (int i = 0; i < images.Count; i++)
            {
                int pageObject = 3 + 3 * i, contentObject = pageObject + 1, imageObject = pageObject + 2;
                beginObject(pageObject, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + width + " " + height + "] " +
                    "/Resources << /XObject << /Im0 " + imageObject + " 0 R >> >> /Contents " + contentObject + " 0 R >>\nendobj\n");
                string content = "q " + width + " 0 0 " + height + " 0 0 cm /Im0 Do Q\n";
                beginObject(contentObject, "<< /Length " + content.Length + " >>\nstream\n" + content + "endstream\nendobj\n");
                beginObject(imageObject, "<< /Type /XObject /Subtype /Image /Width " + PageWidth + " /Height " + PageHeight +
                    " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + images[i].Length + " >>\nstream\n");
                output.Write(images[i], 0, images[i].Length);
                write("\nendstream\nendobj\n");
            }
            long xref = output.Position;
            var table = new StringBuilder("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
                table.Append(offset.ToString("D10")).Append(" 00000 n \n");
            write(table + "trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
        }
    }
}
