namespace PrntLib
{
    /// <summary>
    /// Holds per-grid print options. GridPrinter prints HeaderText in a banner of fixed style in
    /// HeaderSettings' font when PrintHeaders, page numbers when PrintPageNumbers, and data cells
    /// with DataSettings and CellProperties' alignment; the footer members are not printed.
    /// </summary>
    public class GridPrintSettings
    {
        private bool printHeaders;
        public bool PrintHeaders
        {
            get { return printHeaders; }
            set { printHeaders = value; }
        }

        private bool printFooters;
        public bool PrintFooters
        {
            get { return printFooters; }
            set { printFooters = value; }
        }

        private bool printPageNumbers;
        public bool PrintPageNumbers
        {
            get { return printPageNumbers; }
            set { printPageNumbers = value; }
        }

        private string headerText;
        public string HeaderText
        {
            get { return headerText; }
            set { headerText = value; }
        }
        
        private string footerText;
        public string FooterText
        {
            get { return footerText; }
            set { footerText = value; }
        }

        /// <summary>
        /// Each TextSettings starts as black Arial 10, so none of these is null unless it is set to
        /// null.
        /// </summary>
        private TextSettings headerSettings = new TextSettings();
        public TextSettings HeaderSettings
        {
            get { return headerSettings; }
            set { headerSettings = value; }
        }

        private TextSettings footerSettings = new TextSettings();
        public TextSettings FooterSettings
        {
            get { return footerSettings; }
            set { footerSettings = value; }
        }

        private TextSettings dataSettings = new TextSettings();
        public TextSettings DataSettings
        {
            get { return dataSettings; }
            set { dataSettings = value; }
        }

        private TextSettings pageNumberSettings = new TextSettings();
        public TextSettings PageNumberSettings
        {
            get { return pageNumberSettings; }
            set { pageNumberSettings = value; }
        }

        /// <summary>
        /// Data cells take their alignment from here; their size is set per column by GridPrinter,
        /// so the size defaults do not reach printed cells.
        /// </summary>
        private CellSettings cellProperties = new CellSettings();
        public CellSettings CellProperties
        {
            get { return cellProperties; }
            set { cellProperties = value; }
        }

    }
}
