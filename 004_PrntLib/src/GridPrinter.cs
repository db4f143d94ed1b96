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

        public GridPrinter()
        {
            gridList = new List<DataGridView>();
            gridSettingsList = new List<GridPrintSettings>();
            document = new PrintDocument();
            pageSett = new PageSettings();
            printerSett = new PrinterSettings();
            dgvPrintSettings = new GridPrintSettings();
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
            gr.DrawString(str, settings.TextFont, new SolidBrush(settings.TextColor), new PointF(pos.X + 1, pos.Y + 1));
        }

        private void PrintCell(Graphics gr, string str, PointF pos, CellSettings settings)
        {
            // The border is always black; BackGroundColor is not used to fill the cell here.
            gr.DrawRectangle(new Pen(Color.Black), pos.X, pos.Y, (float)settings.Width, (float)settings.Height);
            RectangleF rect = new RectangleF(pos.X, pos.Y, (float)settings.Width, (float)settings.Height);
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
                return new PointF(((float)sett.Width - strSize.Width) / 2,
                                ((float)sett.Height - strSize.Height) / 2);
            else if (sett.Alignment == StringAlignment.Far)
                return new PointF((float)sett.Width - strSize.Width,
                                ((float)sett.Height - strSize.Height) / 2);
            // Near and any other alignment start at the left edge while still centring vertically.
            return new PointF(0, ((float)sett.Height - strSize.Height) / 2);
        }

        private void printDataGridView(Graphics gr, DataGridView grid, GridPrintSettings settings)
        {
            // Every call starts at the top margin, so each page redraws the grid from its first
            // row; nothing carries rows over to a later page and HasMorePages is never set.
            float topPos = pageSett.Margins.Top;
            float leftPos = pageSett.Margins.Left;
            float totalWidth = 0;
            foreach (DataGridViewColumn col in grid.Columns)
                if (col.Visible)
                    totalWidth += col.Width;
            // The banner spans the full printable width (page width minus both side margins), not
            // the summed column width.
            if (settings.PrintHeaders)
            {
                //print header
                CellSettings headerSett = new CellSettings();
                headerSett.Alignment = StringAlignment.Center;
                headerSett.BackGroundColor = Color.Gainsboro;
                headerSett.Height = 50;
                headerSett.Width = pageSett.Bounds.Width - (pageSett.Margins.Right + pageSett.Margins.Left);
                headerSett.TextSettings = new TextSettings();
                headerSett.TextSettings.TextFont = new Font("Arial", 16);
                headerSett.TextSettings.TextColor = Color.Black;
                PrintCell(gr, settings.HeaderText, new PointF(leftPos, topPos), headerSett);
                topPos += (float)headerSett.Height;
                leftPos = pageSett.Margins.Left;
            }
            // Each row is 20 high and each cell takes its column's on-screen width, so wide grids
            // can run past the right margin.
            foreach (DataGridViewRow r in grid.Rows)
            {
                foreach (DataGridViewColumn c in grid.Columns)
                {
                    if (c.Visible)
                    {
                        CellSettings cellSett = new CellSettings();
                        cellSett.TextSettings.TextFont = new Font("Arial", 10);
                        cellSett.Width = c.Width;
                        cellSett.Height = 20;
                        // Cells are looked up by column name, so two columns with the same name
                        // would print the same value.
                        object obj = r.Cells[c.Name].Value;
                        // A null value prints as an empty cell, so the border is still drawn.
                        string str = obj == null ? "" : obj.ToString();
                        PrintCell(gr, str, new PointF(leftPos, topPos), cellSett);
                        leftPos += (float)c.Width;
                    }
                }
                topPos += 20;
                leftPos = pageSett.Margins.Left;
            }
        }

        /// <summary>
        /// Each call adds the PrintPage handler again, so after n calls a single page is drawn n
        /// times over.
        /// </summary>
        public void PrintDataGridView(DataGridView grid)
        {
            document.PrintPage += new PrintPageEventHandler(Document_PrintPage);
            currentGrid = grid;
            PrintPreviewDialog d = new PrintPreviewDialog();
            d.Document = document;
            d.ShowDialog();
        }

        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // This uses the shared dgvPrintSettings, not the per-grid entries in GridSettingsList.
            printDataGridView(e.Graphics, currentGrid, dgvPrintSettings);
        }

       
    }
}
