/*
 * Prints a DataGridView through GridPrinter onto bitmaps and compares the pages as PNG text; it
 * also checks DataGridViewExporter's text, HTML, Excel XML and PDF output. Pages fires the
 * PrintDocument's protected begin-print and print-page handlers by reflection, so no printer is
 * needed. Changes runs two jobs and marks which pages differ, which lets the tests locate rows,
 * titles and subtitles by page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrntLib;
using Xunit;

namespace Jalnetia.Tests
{
    public class PrntLibTests
    {
        /// <summary>
        /// The page is 440 by 340, and this margin leaves 20 on each side: printing runs from 20 to
        /// 420 across and 20 to 320 down. The footer check relies on these numbers.
        /// </summary>
        static readonly Rectangle Margin = new Rectangle(20, 20, 400, 300);

        static DataGridView Grid(int rows)
        {
            DataGridView grid = new DataGridView();
            grid.AllowUserToAddRows = false;
            foreach (string name in new[] { "No", "Tarih", "Saat", "K1 <°C>" })
                grid.Columns.Add(name, name);
            // The hidden Saat column must be left out of the text and HTML exports but still
            // appears in the Excel export.
            grid.Columns[2].Visible = false;
            for (int i = 0; i < rows; i++)
                grid.Rows.Add(i + 1, "13.12.2026", "00:00:" + i.ToString("00"), i % 2 == 0 ? "1,5" : "ERR");
            return grid;
        }

        static string Png(Bitmap b)
        {
            using (MemoryStream m = new MemoryStream())
            {
                b.Save(m, ImageFormat.Png);
                return Convert.ToBase64String(m.ToArray());
            }
        }

        static void Raise(PrintDocument d, string method, EventArgs e)
        {
            // OnBeginPrint and OnPrintPage are protected in PrintDocument, so they are reached by
            // reflection.
            typeof(PrintDocument).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { e });
        }

        /// <summary>
        /// Runs one print job of the printer's document onto bitmaps, as a print controller would.
        /// </summary>
        static List<Bitmap> Pages(GridPrinter printer, DataGridView grid)
        {
            printer.CurrentGrid = grid;
            Raise(printer.Document, "OnBeginPrint", new PrintEventArgs());
            List<Bitmap> pages = new List<Bitmap>();
            PrintPageEventArgs e;
            do
            {
                Bitmap b = new Bitmap(440, 340);
                Graphics g = Graphics.FromImage(b);
                // Every page starts as a fresh white bitmap, so differences between jobs come only
                // from what the printer draws.
                g.Clear(Color.White);
                e = new PrintPageEventArgs(g, Margin, new Rectangle(0, 0, 440, 340), null);
                Raise(printer.Document, "OnPrintPage", e);
                g.Dispose();
                pages.Add(b);
            } while (e.HasMorePages && pages.Count < 20);
            return pages;
        }

        /// <summary>
        /// One character per page: x where the two jobs' pages differ.
        /// </summary>
        static string Changes(GridPrinter a, GridPrinter b, DataGridView ga, DataGridView gb)
        {
            List<string> pa = Pages(a, ga).Select(Png).ToList(), pb = Pages(b, gb).Select(Png).ToList();
            Assert.Equal(pa.Count, pb.Count);
            // For example, pages that are equal, different, equal give ".x.". Both jobs must first
            // produce the same number of pages.
            return string.Concat(pa.Select((p, i) => p == pb[i] ? "." : "x"));
        }

        static GridPrinter Printer(string title, string subTitle)
        {
            GridPrinter p = new GridPrinter();
            p.Title = title;
            p.TitleFont = new Font("Arial", 12, FontStyle.Bold);
            p.SubTitle = subTitle;
            p.SubTitleFont = new Font("Arial", 11);
            p.SubTitleFormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            p.PageNumbers = true;
            p.PageNumberAlignment = StringAlignment.Center;
            p.ShowTotalPageNumber = true;
            p.ProportionalColumns = true;
            p.CellAlignment = StringAlignment.Far;
            p.FooterSpacing = 15;
            return p;
        }

        [Fact]
        public void GridPrinterCarriesRowsOverPagesWithNumbers()
        {
            DataGridView grid = Grid(30), other = Grid(30);
            Func<GridPrinter> report = () => Printer("Rapor", "Ayrıntı\nEk bilgi");
            List<Bitmap> pages = Pages(report(), grid);
            int n = pages.Count;
            Assert.InRange(n, 3, 19);
            // For three pages, first is "x.." and last is "..x".
            string first = "x" + new string('.', n - 1), last = new string('.', n - 1) + "x";

            // The first row is printed on the first page only, the last row on the last page only.
            other.Rows[0].Cells[3].Value = "9,9";
            Assert.Equal(first, Changes(report(), report(), grid, other));
            // Row 0 is put back first, so the next comparison differs only in row 29.
            other.Rows[0].Cells[3].Value = "1,5";
            other.Rows[29].Cells[3].Value = "9,9";
            Assert.Equal(last, Changes(report(), report(), grid, other));

            // The title heads every page, the subtitle only the first.
            Assert.Equal(new string('x', n), Changes(report(), Printer("Ropar", "Ayrıntı\nEk bilgi"), grid, grid));
            Assert.Equal(first, Changes(report(), Printer("Rapor", "Ayrıntı\nEk bilhi"), grid, grid));

            // The foot of each page shows "page / total" centred on the bottom margin.
            Font font = new Font("Arial", 10);
            Rectangle foot = new Rectangle(0, 300, 440, 40);
            for (int i = 0; i < n; i++)
            {
                using (Bitmap b = new Bitmap(440, 340))
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.White);
                    float h = font.GetHeight(g);
                    StringFormat f = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                    // The expected footer is Arial 10, centred in a line one font-height tall
                    // whose bottom is the margin's bottom at 320, across the 400-pixel margin
                    // width. Only the strip from 300 to 340 is compared.
                    g.DrawString((i + 1) + " / " + n, font, new SolidBrush(Color.Black), new RectangleF(20, 320 - h, 400, h), f);
                    Assert.Equal(Png(b.Clone(foot, b.PixelFormat)), Png(pages[i].Clone(foot, pages[i].PixelFormat)));
                }
            }
        }

        [Fact]
        public void ExportsWriteVisibleColumnsEscaped()
        {
            DataGridView grid = Grid(2);
            grid.Rows[1].Cells[0].Value = null;
            // A folder named by a GUID keeps runs apart, and the finally block deletes it even
            // when an assertion fails.
            string dir = Path.Combine(Path.GetTempPath(), "prntlib-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            try
            {
                DataGridViewExporter.ExportToText(grid, Path.Combine(dir, "r.txt"));
                string text = File.ReadAllText(Path.Combine(dir, "r.txt"));
                Assert.Contains("K1 <°C>", text);
                Assert.Contains("ERR", text);
                Assert.DoesNotContain("Saat", text);
                Assert.DoesNotContain("00:00:01", text);
                // An empty cell keeps its column's width, so the next value stays under its header.
                string[] lines = text.Split('\n');
                Assert.Equal(lines[0].IndexOf("Tarih"), lines[2].IndexOf("13.12.2026"));
                Assert.Equal(lines[0].IndexOf("Tarih"), lines[3].IndexOf("13.12.2026"));

                DataGridViewExporter.ExportToHtml(grid, Path.Combine(dir, "r.html"));
                string html = File.ReadAllText(Path.Combine(dir, "r.html"));
                // The HTML escapes the angle brackets and writes the degree sign as &#176;. The
                // Excel XML below escapes the brackets but keeps the degree sign as it is.
                Assert.Contains("K1 &lt;&#176;C&gt;</th>", html);
                Assert.Contains("<td align='right'>1,5</td>", html);
                Assert.DoesNotContain("Saat", html);
                Assert.DoesNotContain("00:00:01", html);

                // Only the fourth column is flagged 1 in the array. Its "1,5" must be written as a
                // Number with a point, 1.5, while "ERR" stays a String cell.
                DataGridViewExporter.ExportToExcelSpreadsheet(grid, true, "ERR", new[] { 0, 0, 0, 1 }, Path.Combine(dir, "r.xls"));
                string xml = File.ReadAllText(Path.Combine(dir, "r.xls"));
                Assert.Contains("<Data ss:Type=\"String\">K1 &lt;°C&gt;</Data>", xml);
                Assert.Contains("<Data ss:Type=\"String\">00:00:01</Data>", xml);
                // Cells are numbered from 1, the fourth column as 4.
                Assert.Contains("<Cell index=\"4\"><Data ss:Type=\"Number\">1.5</Data>", xml);
                Assert.Contains("<Data ss:Type=\"String\">ERR</Data>", xml);
                // Parsing fails the test if the export is not well-formed XML.
                System.Xml.Linq.XDocument.Parse(xml);

                DataGridViewExporter.ExportToPdf(grid, Path.Combine(dir, "r.pdf"));
                byte[] pdf = File.ReadAllBytes(Path.Combine(dir, "r.pdf"));
                Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
                Assert.True(pdf.Length > 1000);
                // A grid without rows still makes a document.
                DataGridViewExporter.ExportToPdf(Grid(0), Path.Combine(dir, "empty.pdf"));
                Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(dir, "empty.pdf")), 0, 4));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
