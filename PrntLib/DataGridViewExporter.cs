/*
 * Writes the contents of a DataGridView to a file in one of four formats: fixed-width text, an
 * HTML table, a PDF drawn with PDFsharp, or an XML Spreadsheet workbook. The public methods are
 * independent and share no state. Each one writes a header built from the grid's columns, then
 * walks every row and its cells in column order, writing to the path it is given. The text, HTML
 * and PDF exports skip hidden columns, while the spreadsheet export writes every column whether it
 * is visible or not.
 */
using System;
using System.Net;
using System.Security;
using System.Windows.Forms;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Fonts;
using System.Runtime.InteropServices;

namespace PrntLib
{
    public static class DataGridViewExporter
    {

        /// <summary>
        /// Pads each visible column to a quarter of its pixel width, giving one character for every
        /// four pixels, so a column 100 pixels wide takes 25 characters. PadRight never truncates,
        /// so a longer name or value pushes the columns after it to the right. A column narrower
        /// than 4 pixels pads to 0 characters.
        /// </summary>
        public static void ExportToText(DataGridView kaynak, string dosyaAdi)
        {
            StreamWriter OutputFile;
            // The writer creates the file or overwrites an existing one, and holds it open until
            // Close at the end of the method.
            OutputFile = new StreamWriter(dosyaAdi);
            for(int a =0; a < kaynak.Columns.Count; a++)
            {
                if (kaynak.Columns[a].Visible)
                    OutputFile.Write(kaynak.Columns[a].Name.PadRight(kaynak.Columns[a].Width / 4));
            }
            OutputFile.WriteLine();
            // The dash rule is sized from the control's own width rather than from the sum of the
            // visible column widths, so its length can differ from the header line's.
            OutputFile.WriteLine("-".PadRight(kaynak.Width / 4, '-'));
            foreach (DataGridViewRow satirVeri in kaynak.Rows)
            {
                for (int a = 0; a < kaynak.Columns.Count; a++)
                {
                    // A null cell is still padded with spaces, so the values after it stay under
                    // their own headers.
                    if (kaynak.Columns[a].Visible)
                        if (satirVeri.Cells[a].Value!=null)
                            OutputFile.Write(satirVeri.Cells[a].Value.ToString().PadRight(kaynak.Columns[a].Width / 4));
                        else
                            OutputFile.Write("".PadRight(kaynak.Columns[a].Width / 4));
                }
                OutputFile.WriteLine();            
            }
            OutputFile.Close();
        }

        /// <summary>
        /// Builds a single HTML table whose header row holds the visible column names. Names and
        /// cell values are passed through WebUtility.HtmlEncode, so characters such as &lt; and
        /// &amp; appear as text instead of markup.
        /// </summary>
        public static void ExportToHtml(DataGridView kaynak, string dosyaAdi)
        {
            StreamWriter OutputFile;
            OutputFile = new StreamWriter(dosyaAdi);
            OutputFile.WriteLine("<HTML><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\" />" +
                "<title>Untitled Document</title></head><BODY>" +
                "<TABLE border=\"0\" cellspacing=\"1\" bgcolor=\"#999999\" WIDTH=1024 style=\"border-collapse:collapse;border:1px solid #000000; text-indent:5px; font-size:13px\">");
            OutputFile.WriteLine("<tr bgcolor=\"#aaaaff\">");
            for (int a = 0; a < kaynak.Columns.Count; a++)
            {
                if (kaynak.Columns[a].Visible)
                    OutputFile.WriteLine("<th style=\"border-left-width:1px\" scope=\"col\" align=\"left\">" + WebUtility.HtmlEncode(kaynak.Columns[a].Name) + "</th>");                    
            }
            OutputFile.WriteLine("</tr>");
            foreach (DataGridViewRow satirVeri in kaynak.Rows)
            {
                // Row colours alternate on the row's Index, so the first row (Index 0) is gray,
                // the second is white, and so on.
                if (satirVeri.Index % 2 == 0)
                    OutputFile.WriteLine("<tr bgcolor=\"#CCCCCC\">");
                else
                    OutputFile.WriteLine("<tr bgcolor=\"#FFFFFF\">");

                for (int a = 0; a < kaynak.Columns.Count; a++)
                {
                    // A null value still writes an empty cell, so every row keeps as many cells as
                    // the header has columns.
                    if (kaynak.Columns[a].Visible)
                        if (satirVeri.Cells[a].Value != null)
                            OutputFile.WriteLine("<td align='right'>" + WebUtility.HtmlEncode(satirVeri.Cells[a].Value.ToString()) + "</td>");
                        else
                            OutputFile.WriteLine("<td align='right'></td>");
                }
                OutputFile.WriteLine("</tr>");
            }
            OutputFile.WriteLine("</TABLE></BODY></HTML>");
            OutputFile.Close();
        }

        /// <summary>
        /// Draws up to 50 rows on each page, spaced 15 points apart. Column widths are scaled from
        /// pixels to points by dividing by 1.25, so a column 100 pixels wide takes 80 points. The
        /// header sits at y = 35 on every page, and row a sits at 50 + (a % 50) * 15, so the last
        /// row on a page (remainder 49) lands at y = 785.
        /// </summary>
        public static void ExportToPdf(DataGridView dataGridView, string dosyaAdi)
        {
            // Outside Windows PDFsharp finds no system fonts; its failsafe resolver supplies one.
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            PdfDocument pdfBelge = new PdfDocument();
            XFont font = new XFont("Arial", 8);
            PdfPage pdfSayfa = null;
            XGraphics xgfxSayfa = null;
            XPen pdfDortgenRengi = new XPen(XColor.FromName("Black"), 0.2);
            int genislik=0;
            for (int a = 0; a < dataGridView.Columns.Count; a++)
            {
                if (dataGridView.Columns[a].Visible)
                    genislik += dataGridView.Columns[a].Width;
            }
            // This holds the total width of the visible columns in points. For example, 500 pixels
            // of visible columns becomes 400 points.
            genislik = (int)(genislik / 1.25);
            for (int a = 0; a < dataGridView.Rows.Count; a++)
            {
                // Rows 0, 50, 100 and so on each open a new page and redraw the header on it, so
                // every page starts with column titles.
                if (a % 50 == 0)
                {
                    pdfSayfa = pdfBelge.AddPage();
                    // The page is widened only when the visible columns and 50 points of margin do
                    // not fit its default width. The 50 leave room for the 20-point left margin.
                    if (genislik + 50 > pdfSayfa.Width)
                        pdfSayfa.Width = genislik + 50;
                    xgfxSayfa = XGraphics.FromPdfPage(pdfSayfa);
                    int x = 20;
                    for (int b = 0; b < dataGridView.Columns.Count; b++)
                    {
                        if (dataGridView.Columns[b].Visible)
                        {
                            // Inside this branch a % 50 is 0, so the header text is always drawn
                            // at y = 35. x starts at 20 and grows by each visible column's scaled
                            // width.
                            xgfxSayfa.DrawString(dataGridView.Rows[a].Cells[b].OwningColumn.HeaderText, font, XBrushes.Black, x, 35 + (a % 50 * 15), XStringFormat.TopLeft);
                            // The rule runs 12 points below the top of the header text, from x =
                            // 20 to 40 points short of the page's right edge.
                            xgfxSayfa.DrawLine(pdfDortgenRengi, 20, 35 + (a % 50 * 15) + 12, pdfSayfa.Width - 40, 35 + (a % 50 * 15) + 12); 
                            x += (int)(dataGridView.Columns[b].Width / 1.25);
                        }
                    }
                }
                int d = 20;
                if (xgfxSayfa == null)
                    return;
                for (int b = 0; b < dataGridView.Columns.Count; b++)
                {
                    // A visible column whose cell is null still moves d forward, so later values
                    // stay under their headers. A hidden column does not move d at all.
                    if (dataGridView.Rows[a].Cells[b].Value!=null && dataGridView.Columns[b].Visible)
                    {
                        xgfxSayfa.DrawString(dataGridView.Rows[a].Cells[b].Value.ToString(), font, XBrushes.Black, d, 50 + (a % 50 * 15), XStringFormat.TopLeft);
                        d += (int)(dataGridView.Columns[b].Width / 1.25);
                    }
                    else if(dataGridView.Rows[a].Cells[b].OwningColumn.Visible == true)
                        d += (int)(dataGridView.Columns[b].Width / 1.25);
                }
                // Each row gets its own rule 12 points below its text. For row 0 this is at y =
                // 62.
                xgfxSayfa.DrawLine(pdfDortgenRengi, 20, 50 + (a % 50 * 15) + 12, pdfSayfa.Width - 40, 50 + (a % 50 * 15) + 12); 
            }
            // A grid without rows gets one empty page, as a document without pages cannot be saved.
            if (pdfBelge.PageCount == 0)
                pdfBelge.AddPage();
            // An empty name falls back to "Pdf Rapor", which is a relative path and so resolves
            // against the process's current directory.
            if (dosyaAdi.Length == 0)
                dosyaAdi = "Pdf Rapor";
            pdfBelge.Save(dosyaAdi);
        }

        /// <summary>
        /// Builds an XML Spreadsheet workbook as strings. Column 0 is written as Number cells and
        /// columns 1 and 2 as String cells; all three use the integer format "0". Columns from
        /// index 3 on are numeric, and their decimal places come from allDecimalPoints at the same
        /// index. This means allDecimalPoints needs an entry for every column index from 3 up when
        /// the grid has more than three columns.
        /// </summary>
        public static void ExportToExcelSpreadsheet(DataGridView kaynak, bool useErrorMessage, string customErrorText, int[] allDecimalPoints, string dosyaAdi)
        {
//SpreadSheet ML create

            StreamWriter outputFile;
            outputFile = new StreamWriter(dosyaAdi);

            // This fixed prefix declares the workbook namespaces, the office settings, protection
            // flags and document properties that come before the styles.
            string workBook = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>" +
                                "<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\"\r\n" +
                                "xmlns:o=\"urn:schemas-microsoft-com:office:office\"\r\n" +
                                "xmlns:x=\"urn:schemas-microsoft-com:office:excel\"\r\n" +
                                "xmlns:x2=\"http://schemas.microsoft.com/office/excel/2003/xml\"\r\n" +
                                "xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"\r\n" +
                                "xmlns:html=\"http://www.w3.org/TR/REC-html40\">\r\n" +
                                "<OfficeDocumentSettings xmlns=\"urn:schemas-microsoft-com:office:office\">\r\n" +
                                "<DownloadComponents/>\r\n" +
                                "</OfficeDocumentSettings>\r\n" +
                                "<ExcelWorkbook xmlns=\"urn:schemas-microsoft-com:office:excel\">\r\n" +
                                "<ProtectStructure>False</ProtectStructure>\r\n" +
                                "<ProtectWindows>False</ProtectWindows>\r\n" +
                                "</ExcelWorkbook>\r\n" +
                                "<DocumentProperties xmlns=\"urn:schemas-microsoft-com:office:office\">\r\n" +
                                "<Author>Sample Company</Author>\r\n" +
                                "<LastAuthor>Sample Company</LastAuthor>\r\n" +
                                "<Company>Sample Company</Company>\r\n" +
                                "</DocumentProperties>\r\n";
            workBook += "<Styles>\r\n" +
                            "<Style ss:ID=\"Default\" ss:Name=\"Normal\">\r\n" +
                            "<Alignment ss:Vertical=\"Bottom\"/>\r\n" +
                            "<Borders/>\r\n" +
                            "<Font ss:FontName=\"Arial Tur\" x:CharSet=\"162\"/>\r\n" +
                            "<Interior/>\r\n" +
                            "<NumberFormat/>\r\n" +
                            "<Protection/>\r\n" +
                            "</Style>\r\n";
            // This writes one style per column, including hidden ones, as s0, s1 and so on. The
            // Column list below links each column to its style by the same index.
            for (int a = 0; a < kaynak.Columns.Count; a++)
            {
                if (a == 0)
                {
                    workBook += "<Style ss:ID=\"s" + a + "\">\r\n" +
                                "<NumberFormat ss:Format=\"0\"/>\r\n" +
                                "</Style>\r\n";
                }
                else if (a == 1)
                {
                    workBook += "<Style ss:ID=\"s" + a + "\">\r\n" +
                                "<NumberFormat ss:Format=\"0\"/>\r\n" +
                                "</Style>\r\n";
                }
                else if (a == 2)
                {
                    workBook += "<Style ss:ID=\"s" + a + "\">\r\n" +
                                "<NumberFormat ss:Format=\"0\"/>\r\n" +
                                "</Style>\r\n";
                }
                else 
                {
                    // The number of zeros comes from allDecimalPoints. For example, 2 gives "0.00"
                    // and 3 gives "0.000".
                    workBook += "<Style ss:ID=\"s" + a + "\">\r\n" +
                                "<NumberFormat ss:Format=\"0." + "".PadRight(allDecimalPoints[a],'0') + "\"/>\r\n" +
                                "</Style>\r\n";
                }
            }
            workBook += "</Styles>\r\n";

            // ExpandedRowCount adds 1 for the title row, so a grid with 10 rows declares 11.
            workBook += "<Worksheet ss:Name=\"Veriler\">\r\n<Table ss:ExpandedColumnCount=\"" + kaynak.Columns.Count + "\" ss:ExpandedRowCount=\"" + (kaynak.Rows.Count + 1) + "\" x:FullColumns=\"1\"   x:FullRows=\"1\">\r\n";

            for (int a = 0; a < kaynak.Columns.Count; a++)
            {
                // Each Column element points to the style with the same index, which is how the
                // per-column number formats above are applied.
                workBook += "<Column ss:StyleID=\"s"+a+"\" ss:AutoFitWidth=\"0\"/>\r\n";
            }

            // The prefix is written in one call; after this, the title row and each data row are
            // written to the file as they are built.
            outputFile.WriteLine(workBook);

            //WriteTitle
            string titleRow = "<Row>";
            for (int a = 0; a < kaynak.Columns.Count; a++)
            {
                // The title uses the column Name rather than HeaderText, and
                // SecurityElement.Escape turns XML-special characters into entities.
                titleRow += "<Cell><Data ss:Type=\"String\">" + SecurityElement.Escape(kaynak.Columns[a].Name) + "</Data></Cell>\r\n";
            }
            titleRow += "</Row>";
            outputFile.WriteLine(titleRow);
            for (int a = 0; a < kaynak.Rows.Count; a++)
            {
                string rowData = "<Row>";
                
                for (int b = 0; b < kaynak.Columns.Count; b++)
                {
                    object aktifDeger = kaynak.Rows[a].Cells[b].Value;
                    // The value is escaped once and reused. A null value stays null, and
                    // concatenating it yields an empty Data element.
                    string kacisliDeger = aktifDeger == null ? null : SecurityElement.Escape(aktifDeger.ToString());
                    if(aktifDeger != null && aktifDeger.ToString() == "42906")
                    {
                        Console.WriteLine("Hataa");
                    }
                    if (b == 0)
                    {
                        // The cell index is 1-based, one more than the column index b.
                        rowData += "<Cell index=\"1\"><Data ss:Type=\"Number\">" + kacisliDeger + "</Data></Cell>\r\n";
                    }
                    else if (b == 1)
                    {
                        rowData += "<Cell index=\"2\"><Data ss:Type=\"String\">" + kacisliDeger + "</Data></Cell>\r\n";
                    }
                    else if (b == 2)
                    {
                        rowData += "<Cell index=\"3\"><Data ss:Type=\"String\">" + kacisliDeger + "</Data></Cell>\r\n";
                    }
                    else if(aktifDeger != null)
                    {
                        // When useErrorMessage is set, a value equal to customErrorText is written
                        // as a String cell so the text does not end up in a Number cell. Other
                        // values have commas turned into dots, so "3,5" is written as 3.5.
                        if (useErrorMessage && aktifDeger.ToString() == customErrorText)
                            rowData += "<Cell index=\"" + (b + 1) + "\"><Data ss:Type=\"String\">" + kacisliDeger + "</Data></Cell>\r\n";
                        else
                            rowData += "<Cell index=\"" + (b + 1) + "\"><Data ss:Type=\"Number\">" + SecurityElement.Escape(aktifDeger.ToString().Replace(',','.')) + "</Data></Cell>\r\n";
                    }
                    else
                        rowData += "<Cell index=\"" + (b + 1) + "\"><Data ss:Type=\"String\"></Data></Cell>\r\n";
                }
                rowData += "</Row>";
                outputFile.WriteLine(rowData);
            }

            // Closes the table and adds worksheet options for printing and pane selection, then
            // closes the worksheet and the workbook.
            outputFile.WriteLine("</Table>\r\n" +
                                "<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">\r\n" +
                                "<Print>\r\n" +
                                "<ValidPrinterInfo/>\r\n" +
                                "<PaperSizeIndex>9</PaperSizeIndex>\r\n" +
                                "<HorizontalResolution>600</HorizontalResolution>\r\n" +
                                "<VerticalResolution>0</VerticalResolution>\r\n" +
                                "</Print>\r\n" +
                                "<Selected/>\r\n" +
                                "<Panes>\r\n" +
                                "<Pane>\r\n" +
                                "<Number>3</Number>\r\n" +
                                "<ActiveRow>2</ActiveRow>\r\n" +
                                "<ActiveCol>8</ActiveCol>\r\n" +
                                "</Pane>\r\n" +
                                "</Panes>\r\n" +
                                "<ProtectObjects>False</ProtectObjects>\r\n" +
                                "<ProtectScenarios>False</ProtectScenarios>\r\n" +
                                "</WorksheetOptions>\r\n" +
                                "</Worksheet>\r\n" +
                                "</Workbook>\r\n");

            // Close flushes the buffered text to the file and releases it.
            outputFile.Close();
        }        
    }
}
