using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace PrntLib
{
    /// <summary>
    /// Prints one grid at a time through a print preview; the grid and settings lists are filled
    /// only by the private AddDataGridViewToPrint and are never read while printing.
    /// </summary>
    public class GridPrinter
    {
        private List<DataGridView> gridList;
        public List<DataGridView> GridList
        {
            get { return gridList; }
            set { gridList = value; }
        }

        private List<GridPrintSettings> gridSettingsList;
        public List<GridPrintSettings> GridSettingsList
        {
            get { return gridSettingsList; }
            set { gridSettingsList = value; }
        }

        private PrintDocument document;
        public PrintDocument Document
        {
            get { return document; }
            set { document = value; }
        }

        private PageSettings pageSett;
        public PageSettings PageSett
        {
            get { return pageSett; }
            set { pageSett = value; }
        }

        private PrinterSettings printerSett;
        public PrinterSettings PrinterSett
        {
            get { return printerSett; }
            set { printerSett = value; }
        }

        private GridPrintSettings dgvPrintSettings;
        public GridPrintSettings DgvPrintSettings
        {
            get { return dgvPrintSettings; }
            set { dgvPrintSettings = value; }
        }

        private DataGridView currentGrid;
        public DataGridView CurrentGrid
        {
            get { return currentGrid; }
            set { currentGrid = value; }
        }

        /// <summary>
        /// Printed on every page in the banner at the top, in TitleFont.
        /// </summary>
        public string Title
        {
            get { return dgvPrintSettings.HeaderText; }
            set
            {
                dgvPrintSettings.HeaderText = value;
                dgvPrintSettings.PrintHeaders = !string.IsNullOrEmpty(value);
            }
        }

        public Font TitleFont
        {
            get { return dgvPrintSettings.HeaderSettings.TextFont; }
            set { dgvPrintSettings.HeaderSettings.TextFont = value; }
        }

        /// <summary>
        /// Printed on the first page only, under the title, centred and wrapped to the printable
        /// width.
        /// </summary>
        private string subTitle;
        public string SubTitle
        {
            get { return subTitle; }
            set { subTitle = value; }
        }

        private TextSettings subTitleSettings = new TextSettings();
        public Font SubTitleFont
        {
            get { return subTitleSettings.TextFont; }
            set { subTitleSettings.TextFont = value; }
        }

        public StringFormatFlags SubTitleFormatFlags
        {
            get { return subTitleSettings.FormatFlags; }
            set { subTitleSettings.FormatFlags = value; }
        }

        public bool PageNumbers
        {
            get { return dgvPrintSettings.PrintPageNumbers; }
            set { dgvPrintSettings.PrintPageNumbers = value; }
        }

        /// <summary>
        /// The page number goes under the title when true, else at the foot of the page,
        /// FooterSpacing below the last row's space.
        /// </summary>
        private bool pageNumberInHeader;
        public bool PageNumberInHeader
        {
            get { return pageNumberInHeader; }
            set { pageNumberInHeader = value; }
        }

        /// <summary>
        /// In the header, false puts the page number on the title's own line.
        /// </summary>
        private bool pageNumberOnSeparateLine;
        public bool PageNumberOnSeparateLine
        {
            get { return pageNumberOnSeparateLine; }
            set { pageNumberOnSeparateLine = value; }
        }

        private StringAlignment pageNumberAlignment;
        public StringAlignment PageNumberAlignment
        {
            get { return pageNumberAlignment; }
            set { pageNumberAlignment = value; }
        }

        /// <summary>
        /// Printed before the page number, as in "Sayfa 2".
        /// </summary>
        private string pageText = "";
        public string PageText
        {
            get { return pageText; }
            set { pageText = value; }
        }

        /// <summary>
        /// Adds the page count after the number, as in "2 / 5".
        /// </summary>
        private bool showTotalPageNumber;
        public bool ShowTotalPageNumber
        {
            get { return showTotalPageNumber; }
            set { showTotalPageNumber = value; }
        }

        public StringAlignment CellAlignment
        {
            get { return dgvPrintSettings.CellProperties.Alignment; }
            set { dgvPrintSettings.CellProperties.Alignment = value; }
        }

        private StringAlignment headerCellAlignment = StringAlignment.Center;
        public StringAlignment HeaderCellAlignment
        {
            get { return headerCellAlignment; }
            set { headerCellAlignment = value; }
        }

        public StringFormatFlags CellFormatFlags
        {
            get { return dgvPrintSettings.DataSettings.FormatFlags; }
            set { dgvPrintSettings.DataSettings.FormatFlags = value; }
        }

        /// <summary>
        /// Scales the visible columns so that together they fill the printable width.
        /// </summary>
        private bool proportionalColumns;
        public bool ProportionalColumns
        {
            get { return proportionalColumns; }
            set { proportionalColumns = value; }
        }

        private float footerSpacing;
        public float FooterSpacing
        {
            get { return footerSpacing; }
            set { footerSpacing = value; }
        }

        public Margins PrintMargins
        {
            get { return document.DefaultPageSettings.Margins; }
            set { document.DefaultPageSettings.Margins = value; }
        }

        /// <summary>
        /// The window that owns the preview dialog.
        /// </summary>
        private Form owner;
        public Form Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        /// <summary>
        /// The row that the next page starts with, the page being printed and the page count of
        /// the current print job.
        /// </summary>
        private int currentRow;
        private int pageNumber;
        private int totalPages;

        /// <summary>
        /// The document prints with PrinterSett and its default page settings, so that paper,
        /// orientation and margins set on either reach the page.
        /// </summary>
        public GridPrinter()
        {
            gridList = new List<DataGridView>();
            gridSettingsList = new List<GridPrintSettings>();
            document = new PrintDocument();
            pageSett = new PageSettings();
            printerSett = new PrinterSettings();
            dgvPrintSettings = new GridPrintSettings();
            document.PrinterSettings = printerSett;
            document.DefaultPageSettings = printerSett.DefaultPageSettings;
            document.BeginPrint += new PrintEventHandler(Document_BeginPrint);
            document.PrintPage += new PrintPageEventHandler(Document_PrintPage);
        }

        private void AddDataGridViewToPrint(DataGridView grid, GridPrintSettings settings)
        {
            gridList.Add(grid);
            gridSettingsList.Add(settings);
        }

        private void PrintStringData(Graphics gr, string str, PointF pos, TextSettings settings)
        {
            // Text is drawn one unit right and down from the given point so it does not touch the
            // cell border drawn at the same origin.
            using (SolidBrush brush = new SolidBrush(settings.TextColor))
                gr.DrawString(str, settings.TextFont, brush, new PointF(pos.X + 1, pos.Y + 1), new StringFormat(settings.FormatFlags));
        }

        /// <summary>
        /// Draws text inside a rectangle with the given alignment, centred vertically.
        /// </summary>
        private void PrintStringData(Graphics gr, string str, RectangleF rect, StringAlignment alignment, TextSettings settings)
        {
            StringFormat format = new StringFormat(settings.FormatFlags);
            format.Alignment = alignment;
            format.LineAlignment = StringAlignment.Center;
            gr.DrawString(str, settings.TextFont, new SolidBrush(settings.TextColor), rect, format);
        }

        private void printPageNumber(Graphics gr, RectangleF line)
        {
            string str = pageText + pageNumber + (showTotalPageNumber ? " / " + totalPages : "");
            PrintStringData(gr, str, line, pageNumberAlignment, dgvPrintSettings.PageNumberSettings);
        }

        private float subTitleHeight(Graphics gr, float width)
        {
            if (string.IsNullOrEmpty(subTitle))
                return 0;
            return gr.MeasureString(subTitle, subTitleSettings.TextFont, (int)width, new StringFormat(subTitleSettings.FormatFlags)).Height;
        }

        /// <summary>
        /// How many 20-high rows fit on the given page below the title, subtitle, page number and
        /// column headers and above the footer; at least one, so every page moves the print on.
        /// </summary>
        private int rowsOnPage(Graphics gr, Rectangle bounds, int page)
        {
            float height = bounds.Height - 20 - (dgvPrintSettings.PrintHeaders ? 50 : 0);
            if (page == 1)
                height -= subTitleHeight(gr, bounds.Width);
            if (dgvPrintSettings.PrintPageNumbers && (!pageNumberInHeader || pageNumberOnSeparateLine || !dgvPrintSettings.PrintHeaders))
                height -= dgvPrintSettings.PageNumberSettings.TextFont.GetHeight(gr) + (pageNumberInHeader ? 0 : footerSpacing);
            return Math.Max(1, (int)(height / 20));
        }

        private void PrintCell(Graphics gr, string str, PointF pos, CellSettings settings)
        {
            // The border is always black; BackGroundColor is not used to fill the cell here.
            gr.DrawRectangle(Pens.Black, pos.X, pos.Y, settings.Width, settings.Height);
            // The aligned offset is relative to the cell, so it is shifted by the cell origin
            // next.
            PointF tmpPos = getAlignedPosition(gr, str, settings);
            tmpPos.X += pos.X;
            tmpPos.Y += pos.Y;
            PrintStringData(gr, str, tmpPos, settings.TextSettings);
        }

        private PointF getAlignedPosition(Graphics gr, string str, CellSettings sett)
        {
            // When the text is wider or taller than the cell the offset goes negative. For
            // example, a 100-wide cell with 120-wide text centred starts 10 units left of the
            // border.
            SizeF strSize = gr.MeasureString(str, sett.TextSettings.TextFont);
            if (sett.Alignment == StringAlignment.Center)
                return new PointF((sett.Width - strSize.Width) / 2,
                                (sett.Height - strSize.Height) / 2);
            else if (sett.Alignment == StringAlignment.Far)
                return new PointF(sett.Width - strSize.Width,
                                (sett.Height - strSize.Height) / 2);
            // Near and any other alignment start at the left edge while still centring vertically.
            return new PointF(0, (sett.Height - strSize.Height) / 2);
        }

        private void printDataGridView(Graphics gr, DataGridView grid, GridPrintSettings settings, Rectangle bounds)
        {
            // Each page starts at the top margin and goes on from the first row that no earlier
            // page printed.
            float topPos = bounds.Top;
            float leftPos = bounds.Left;
            float totalWidth = 0;
            foreach (DataGridViewColumn col in grid.Columns)
                if (col.Visible)
                    totalWidth += col.Width;
            float scale = proportionalColumns ? bounds.Width / totalWidth : 1;
            int lastRow = Math.Min(grid.Rows.Count, currentRow + rowsOnPage(gr, bounds, pageNumber));
            // The banner spans the full printable width (page width minus both side margins), not
            // the summed column width.
            if (settings.PrintHeaders)
            {
                //print header
                CellSettings headerSett = new CellSettings();
                headerSett.Alignment = StringAlignment.Center;
                headerSett.BackGroundColor = Color.Gainsboro;
                headerSett.Height = 50;
                headerSett.Width = bounds.Width;
                headerSett.TextSettings = new TextSettings();
                headerSett.TextSettings.TextFont = settings.HeaderSettings.TextFont;
                headerSett.TextSettings.TextColor = Color.Black;
                PrintCell(gr, settings.HeaderText, new PointF(leftPos, topPos), headerSett);
                if (settings.PrintPageNumbers && pageNumberInHeader && !pageNumberOnSeparateLine)
                    printPageNumber(gr, new RectangleF(leftPos, topPos, bounds.Width, headerSett.Height));
                topPos += headerSett.Height;
                leftPos = bounds.Left;
            }
            float lineHeight = settings.PageNumberSettings.TextFont.GetHeight(gr);
            if (settings.PrintPageNumbers && pageNumberInHeader && (pageNumberOnSeparateLine || !settings.PrintHeaders))
            {
                printPageNumber(gr, new RectangleF(leftPos, topPos, bounds.Width, lineHeight));
                topPos += lineHeight;
            }
            float subHeight = pageNumber == 1 ? subTitleHeight(gr, bounds.Width) : 0;
            if (subHeight > 0)
            {
                PrintStringData(gr, subTitle, new RectangleF(leftPos, topPos, bounds.Width, subHeight), StringAlignment.Center, subTitleSettings);
                topPos += subHeight;
            }
            foreach (DataGridViewColumn c in grid.Columns)
            {
                if (c.Visible)
                {
                    CellSettings headerCell = new CellSettings();
                    headerCell.Alignment = headerCellAlignment;
                    headerCell.Width = c.Width * scale;
                    headerCell.Height = 20;
                    PrintCell(gr, c.HeaderText, new PointF(leftPos, topPos), headerCell);
                    leftPos += headerCell.Width;
                }
            }
            topPos += 20;
            leftPos = bounds.Left;
            // Each row is 20 high and each cell takes its column's on-screen width, or its share of
            // the printable width with ProportionalColumns; without it wide grids can run past the
            // right margin.
            for (; currentRow < lastRow; currentRow++)
            {
                DataGridViewRow r = grid.Rows[currentRow];
                foreach (DataGridViewColumn c in grid.Columns)
                {
                    if (c.Visible)
                    {
                        CellSettings cellSett = new CellSettings();
                        cellSett.TextSettings = settings.DataSettings;
                        cellSett.Alignment = settings.CellProperties.Alignment;
                        cellSett.Width = c.Width * scale;
                        cellSett.Height = 20;
                        // Cells are looked up by column name, so two columns with the same name
                        // would print the same value.
                        object obj = r.Cells[c.Name].Value;
                        // A null value prints as an empty cell, so the border is still drawn.
                        string str = obj == null ? "" : obj.ToString();
                        PrintCell(gr, str, new PointF(leftPos, topPos), cellSett);
                        leftPos += cellSett.Width;
                    }
                }
                topPos += 20;
                leftPos = bounds.Left;
            }
            if (settings.PrintPageNumbers && !pageNumberInHeader)
                printPageNumber(gr, new RectangleF(leftPos, bounds.Bottom - lineHeight, bounds.Width, lineHeight));
        }

        /// <summary>
        /// Shows the grid in a print preview owned by Owner, from which it can be printed.
        /// </summary>
        public void PrintDataGridView(DataGridView grid)
        {
            currentGrid = grid;
            using (PrintPreviewDialog d = new PrintPreviewDialog())
            {
                d.Document = document;
                d.ShowDialog(owner);
            }
        }

        public void PrintPreviewDataGridView(DataGridView grid)
        {
            PrintDataGridView(grid);
        }

        private void Document_BeginPrint(object sender, PrintEventArgs e)
        {
            currentRow = 0;
            pageNumber = 0;
        }

        /// <summary>
        /// Lays the page out in its margin bounds; the first page counts the pages of the job.
        /// </summary>
        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // This uses the shared dgvPrintSettings, not the per-grid entries in GridSettingsList.
            if (++pageNumber == 1)
                totalPages = 1 + (int)Math.Ceiling(Math.Max(0, currentGrid.Rows.Count - rowsOnPage(e.Graphics, e.MarginBounds, 1)) / (double)rowsOnPage(e.Graphics, e.MarginBounds, 2));
            printDataGridView(e.Graphics, currentGrid, dgvPrintSettings, e.MarginBounds);
            e.HasMorePages = currentRow < currentGrid.Rows.Count;
        }

       
    }
}
