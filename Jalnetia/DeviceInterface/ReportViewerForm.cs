/*
 * Shows a generated report in a form that holds two grids, one for the raw rows and one for
 * per-channel statistics, and CalculateStatistics decides which one is shown, printed and
 * previewed. CreateReportGrid gets a two-dimensional array from the report manager and labels its
 * columns: row number, date or day, time, then one column per selected channel. It binds the
 * array, sizes the columns, writes a summary to the status bar and, in statistics mode, fills the
 * statistics grid. UpdateReportGrid runs the same rebuild from any thread. The menu handlers
 * print, preview or export through the shared printer field, and RowPrePaint colours channel cells
 * that fall outside a channel's alarm limits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.IO;

using ArrDataLib; using DevLib; using RptLib; using PrntLib;

using Jalnetia.Localization;

namespace Jalnetia.DeviceInterface
{
	public class ReportViewerForm : Form
	{
		/// <summary>
		/// Lets UpdateReportGrid queue itself onto the UI thread when it is called from another
		/// thread.
		/// </summary>
		private delegate void UpdateReportGridCallBack();

		/// <summary>
		/// A single printer instance is shared by the print and preview handlers, so a setting made
		/// by one handler stays on the object for the other.
		/// </summary>
		PrntLib.GridPrinter printer;
		readonly Reporting.ReportManager reportDataGenerator;
		readonly RegisteredDevices registeredDevices;
		/// <summary>
		/// The array from the last successful CreateGridColumns call, kept as the backing data of
		/// reportGrid.
		/// </summary>
		object[,] gridData;
		/// <summary>
		/// Rebuilt from empty on each CreateReportGrid call and shown in the status bar.
		/// </summary>
		string reportInfo = "";

		/// <summary>
		/// Parallel to dateFormats: the width at index k belongs to the format at index k. For
		/// example, "dd.MM.yyyy" is at index 9 and gets width 70, and the null format at index 0
		/// gets width 0.
		/// </summary>
		private readonly int[] dateColumnLengths = {0, 150, 100, 85, 70, 100, 80, 70, 60, 70, 50};
		/// <summary>
		/// Candidate values of the report format's DateFormat, matched by FindDateIndex; changing
		/// an entry or its order requires the same change in dateColumnLengths.
		/// </summary>
		private readonly string[] dateFormats = { null
												, "dd MMMM yyyy dddd"
												, "dd MMMM yyyy"
												, "dd MMMM yy "
												, "dd MMMM"
												, "dd MMM yyyy ddd"
												, "dd MMM yyyy"
												, "dd MMM yy "
												, "dd MMM"
												, "dd.MM.yyyy"
												, "dd.MM" 
		};

		#region //--------------- Form Constructors --------------------------//
		/// <summary>
		/// Creates the controls and the printer; the other constructor chains here, so both get
		/// them. Used alone, it leaves the report manager and the device registry null.
		/// </summary>
		public ReportViewerForm()
		{
			InitializeComponent();
			printer = new GridPrinter();
		}
		public ReportViewerForm(RegisteredDevices registeredDevices, Reporting.ReportManager reportDataGenerator) : this()
		{
			this.reportDataGenerator = reportDataGenerator;
			this.registeredDevices = registeredDevices;
		}
		#endregion

		/// <summary>
		/// BeginInvoke queues the rebuild without waiting, so the call returns at once and the bool
		/// result of CreateReportGrid is dropped on that path.
		/// </summary>
		public void UpdateReportGrid()
		{
			if(InvokeRequired)
			{
				UpdateReportGridCallBack d = new UpdateReportGridCallBack(UpdateReportGrid);
				BeginInvoke(d, new object[] { });
			}
			else
				CreateReportGrid();
		}
		public bool CreateReportGrid()
		{
			// The grid that is not used is hidden, and the other is docked to fill the form.
			if(!reportDataGenerator.CalculateStatistics)
			{
				statisticsGrid.Visible = false;
				reportGrid.Visible = true;
				reportGrid.Dock = DockStyle.Fill;
			}
			else
			{
				statisticsGrid.Visible = true;
				reportGrid.Visible = false;
				statisticsGrid.Dock = DockStyle.Fill;
			}

			DateTime startTime = DateTime.Now;

			// Both grids take the report format's font size. The statistics grid takes its font
			// name from reportGrid, which keeps the same name after the line above.
			reportGrid.Font = new System.Drawing.Font(reportGrid.Font.Name, reportDataGenerator.ActiveReportFormat.FontSize);
			statisticsGrid.Font = new System.Drawing.Font(reportGrid.Font.Name, reportDataGenerator.ActiveReportFormat.FontSize);
			
			// With CalculateStatistics the generator also fills the statistics, which are built into
			// their grid at the end.
			gridData = reportDataGenerator.CreateGridColumns();
			// When there is no data, the method returns false with the grid visibility and fonts
			// already changed but with the binding, widths and status text left unchanged.
			if(gridData == null)
				return false;

			// Header order must match the column order of gridData: three fixed columns, then the
			// channels in SelectedChannelsNumberList order. AdjustDataGridView, RowPrePaint and
			// the decimal lookup all rely on the channel at list position i being column i + 3.
			List<string> columnHeaders = new List<string>();
			columnHeaders.Add(SLocale.GetString("ReportRowNumber"));

			if(reportDataGenerator.ActiveReportFormat.RealTimeUsage)
				columnHeaders.Add(SLocale.GetString("Date"));
			else
				columnHeaders.Add(SLocale.GetString("Day"));

			columnHeaders.Add(SLocale.GetString("Time"));
			
			for(int i = 0; i < reportDataGenerator.ActiveReportFormat.SelectedChannelsNumberList.Count; i++)
			{
				DevLib.Channel channel = registeredDevices.GetChannel(reportDataGenerator.ActiveReportFormat.SelectedChannelsNumberList[i]);

				// A header is the channel's definition or, if that is empty, its channel number,
				// plus the unit in parentheses when there is one. For example, an empty
				// definition, number 3 and unit "V" give "3 (V)".
				string definition = channel.Definition;
				string unit = "";
				if(channel.Unit.Length != 0)
					unit = " (" + channel.Unit + ")";

				if(definition.Length == 0)
					columnHeaders.Add(channel.ChannelNumber + unit);
				else
					columnHeaders.Add(definition + unit);
			}

			ArrayDataView arrayData = new ArrayDataView(gridData, columnHeaders.ToArray());

			reportGrid.DataSource = arrayData;			
			AdjustDataGridView();

			DateTime endTime = DateTime.Now;
			TimeSpan dtime = endTime - startTime;

			reportInfo = "";
			reportInfo += SLocale.GetString("ReportName") + ": " + reportDataGenerator.ActiveReportFormat.ReportName + "  ";
			reportInfo += SLocale.GetString("ReportStart") + " : " + reportDataGenerator.ReportStartTime.ToShortDateString() + " " + reportDataGenerator.ReportStartTime.ToShortTimeString() + " ";
			reportInfo += SLocale.GetString("ReportEnd") + " : " + reportDataGenerator.ReportEndTime.ToShortDateString() + " " + reportDataGenerator.ReportEndTime.ToShortTimeString() + "  ";
			// Counts the rows of the bound grid, which come from gridData.
			reportInfo += SLocale.GetString("ReportNumOfRows") + ": " + reportGrid.Rows.Count + "  ";

			statusLabelReportInformation.Text = reportInfo;

			// Turning off sorting keeps the rows in the order gridData gives them.
			for(int i = 0; i < reportGrid.Columns.Count; i++)
				reportGrid.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

			// Runs only after CreateGridColumns, which fills the statistics in this mode.
			if(reportDataGenerator.CalculateStatistics)
				BuildStatisticsGrid();

			return true;
		}

		/// <summary>
		/// Statistics entry i belongs to SelectedChannelsNumberList[i]. Column 0 holds the row
		/// labels, so channel columns start at 1. A grid built before is cleared first.
		/// </summary>
		private void BuildStatisticsGrid()
		{
			statisticsGrid.Columns.Clear();
			statisticsGrid.Columns.Add("SName", SLocale.GetString("Statistics"));

			// Statistics entry i is matched with list position i, so SelectedChannelsNumberList
			// must hold at least as many entries as GetStatistics returns.
			for(int i = 0; i < reportDataGenerator.GetStatistics().Length; i++)
			{
				DevLib.Channel channel = registeredDevices.GetChannel(reportDataGenerator.ActiveReportFormat.SelectedChannelsNumberList[i]);

				string definition = channel.Definition;
				string unit = "";
				if(channel.Unit.Length != 0)
					unit = " (" + channel.Unit + ")";

				string columnHeader = "";
				if(definition.Length == 0)
					columnHeader = channel.ChannelNumber + unit;
				else
					columnHeader = definition + unit;

				Statistics st = reportDataGenerator.GetStatistics()[i];
				// The header is also stored on the statistics object itself, not only in the grid.
				st.Header = columnHeader;
				
				// Adding the index to the column name keeps names distinct when two channels
				// produce the same header text.
				statisticsGrid.Columns.Add(st.Header + i, st.Header);
			}
			
			for(int i = 0; i < statisticsGrid.Columns.Count; i++)
			{
				statisticsGrid.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				statisticsGrid.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			}
			// Set after the loop so that the label column overrides the right alignment given to
			// every column.
			statisticsGrid.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

			for(int i = 0; i < statisticsGrid.Columns.Count; i++)
				statisticsGrid.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

			List<object> row;

			// NumberOfRecords
			row = new List<object>();
			// The record count is added as a raw value and, unlike the rows below, is not
			// formatted with decimals.
			row.Add(SLocale.GetString("NumberOfRecords"));
			for(int i = 0; i < reportDataGenerator.GetStatistics().Length; i++)
				row.Add(reportDataGenerator.GetStatistics()[i].Count);
			statisticsGrid.Rows.Add(row.ToArray());			


			// Mean
			row = new List<object>();
			row.Add(SLocale.GetString("Mean"));
			for(int i = 0; i < reportDataGenerator.GetStatistics().Length; i++)
			{
				// The decimal list is read with the same + 3 offset as the report grid's channel
				// columns, so channel i uses entry i + 3. A count of 2 builds "0.00", which turns
				// 3.14159 into "3.14".
				int decimalCount = reportDataGenerator.GetAllDecimalPoints()[i + 3];
				string decimalFormat = "0." + "".PadLeft(decimalCount, '0');
				row.Add(reportDataGenerator.GetStatistics()[i].Average.ToString(decimalFormat));
			}
			statisticsGrid.Rows.Add(row.ToArray());			

			// Min
			row = new List<object>();
			row.Add(SLocale.GetString("Minimum"));
			for(int i = 0; i < reportDataGenerator.GetStatistics().Length; i++)
			{
				int decimalCount = reportDataGenerator.GetAllDecimalPoints()[i + 3];
				string decimalFormat = "0." + "".PadLeft(decimalCount, '0');
				row.Add(reportDataGenerator.GetStatistics()[i].Min.ToString(decimalFormat));
			}
			statisticsGrid.Rows.Add(row.ToArray());			

			// Max
			row = new List<object>();
			row.Add(SLocale.GetString("Maximum"));
			for(int i = 0; i < reportDataGenerator.GetStatistics().Length; i++)
			{
				int decimalCount = reportDataGenerator.GetAllDecimalPoints()[i + 3];
				string decimalFormat = "0." + "".PadLeft(decimalCount, '0');
				row.Add(reportDataGenerator.GetStatistics()[i].Max.ToString(decimalFormat));
			}
			statisticsGrid.Rows.Add(row.ToArray());			

			// Median
			row = new List<object>();
			row.Add(SLocale.GetString("Median"));
			for(int i = 0; i < reportDataGenerator.GetStatistics().Length; i++)
			{
				int decimalCount = reportDataGenerator.GetAllDecimalPoints()[i + 3];
				string decimalFormat = "0." + "".PadLeft(decimalCount, '0');
				row.Add(reportDataGenerator.GetStatistics()[i].Median.ToString(decimalFormat));
			}
			statisticsGrid.Rows.Add(row.ToArray());			

			// Standart Deviation
			row = new List<object>();
			row.Add(SLocale.GetString("StdDeviation"));
			for(int i = 0; i < reportDataGenerator.GetStatistics().Length; i++)
			{
				int decimalCount = reportDataGenerator.GetAllDecimalPoints()[i + 3];
				string decimalFormat = "0." + "".PadLeft(decimalCount, '0');
				row.Add(reportDataGenerator.GetStatistics()[i].StandardDeviation.ToString(decimalFormat));
			}
			statisticsGrid.Rows.Add(row.ToArray());			

			// Sum
			row = new List<object>();
			row.Add(SLocale.GetString("Sum"));
			for(int i = 0; i < reportDataGenerator.GetStatistics().Length; i++)
			{
				int decimalCount = reportDataGenerator.GetAllDecimalPoints()[i + 3];
				string decimalFormat = "0." + "".PadLeft(decimalCount, '0');
				row.Add(reportDataGenerator.GetStatistics()[i].Sum.ToString(decimalFormat));
			}
			statisticsGrid.Rows.Add(row.ToArray());			

		}

		/// <summary>
		/// Relies on the three fixed columns that CreateReportGrid always puts first, since indexes
		/// 0 to 2 are used whatever the channel count.
		/// </summary>
		private void AdjustDataGridView()
		{
			// Counter, date and time columns are hidden when the report format has no counter or
			// leaves the date or time format null.
			if(!reportDataGenerator.ActiveReportFormat.CounterExists)
				reportGrid.Columns[0].Visible = false;
			
			if(reportDataGenerator.ActiveReportFormat.DateFormat == null)
				reportGrid.Columns[1].Visible = false;

			if(reportDataGenerator.ActiveReportFormat.TimeFormat == null)
				reportGrid.Columns[2].Visible = false;

			// More than three columns means at least one channel column. Every column first gets
			// width 80 and right alignment, and the lines after this block then override the first
			// three, so they must stay after it.
			if(reportGrid.Columns.Count > 3)
			{
				for(int i = 0; i < reportGrid.Columns.Count; i++)
				{
					reportGrid.Columns[i].Width = 80;
					reportGrid.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				}

			}
			reportGrid.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			reportGrid.Columns[0].Width = 65;
			reportGrid.Columns[2].Width = 55;
			reportGrid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			reportGrid.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			// With RealTimeUsage, column 1 shows full dates, and its width depends on which date
			// format is selected; otherwise it shows a day and stays narrow.
			if(reportDataGenerator.ActiveReportFormat.RealTimeUsage)
				reportGrid.Columns[1].Width = dateColumnLengths[FindDateIndex(reportDataGenerator.ActiveReportFormat.DateFormat)];
			else
				reportGrid.Columns[1].Width = 50;

		}
		/// <summary>
		/// Returns the position of the given format in dateFormats, or -1 when no entry matches.
		/// String == compares values, and a null argument matches the null at index 0.
		/// </summary>
		private int FindDateIndex(string date)
		{
			for(int i = 0; i < dateFormats.Length; i++)
				if(dateFormats[i] == date)
					return i;
			return -1;
		}


		private void yazdırToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Enumerating installed printers can throw, so the check and the catch show the
				// same message and leave the handler without printing.
				if(System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0)
				{
					MessageBox.Show(SLocale.GetString("NoPrinter"), 
									Application.ProductName, 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Error);
					return;
				}
			}
			catch
			{
				MessageBox.Show(SLocale.GetString("NoPrinter"), 
								Application.ProductName, 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Error);
				return;
			}
			
			printer.TitleFont = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
			// The title is the report name, followed by the start and end times in dd.MM.yyyy
			// HH:mm:ss, each in parentheses and joined by a hyphen.
			printer.Title = reportDataGenerator.ActiveReportFormat.ReportName + 
							"(" + reportDataGenerator.ReportStartTime.ToString("dd.MM.yyyy HH:mm:ss") + ")-" +
							"(" + reportDataGenerator.ReportEndTime.ToString("dd.MM.yyyy HH:mm:ss") + ")";

			printer.SubTitleFont = new System.Drawing.Font("Arial", 11, FontStyle.Regular);

			// ReportDetails gets a newline only when it is not empty. AdditionalInformation is
			// then appended, and CurrentReportDetails follows it with no separator. For example,
			// "A", "B" and "C" give "A\nB" + "C" = "A\nBC".
			string details = reportDataGenerator.ActiveReportFormat.ReportDetails;
			if(details != "")
				details += "\n";
			details += reportDataGenerator.ActiveReportFormat.AdditionalInformation;
			if(reportDataGenerator.CurrentReportDetails != "")
				details += reportDataGenerator.CurrentReportDetails;


			printer.SubTitle = details;
			printer.SubTitleFormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
			
			printer.PageNumbers = true;
			printer.PageNumberInHeader = false;
			printer.PageNumberOnSeparateLine = true;
			printer.PageNumberAlignment = StringAlignment.Center;
			
			printer.CellAlignment = StringAlignment.Far;
			printer.ProportionalColumns = true;
			printer.HeaderCellAlignment = StringAlignment.Center;

			printer.FooterSpacing = 15;
			printer.CellFormatFlags = StringFormatFlags.FitBlackBox;

			// The grid printed is the one CreateReportGrid made visible.
			if(reportDataGenerator.CalculateStatistics)
				printer.PrintDataGridView(statisticsGrid);
			else
				printer.PrintDataGridView(reportGrid);
		}
		private void farklıKaydetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string fileName;
			SaveFileDialog saveDialog = new SaveFileDialog();
			saveDialog.FileName = reportDataGenerator.ActiveReportFormat.ReportName;
			saveDialog.DefaultExt = "*.xls";
			saveDialog.Filter = SLocale.GetString("ReportSaveFilter");
			
			if(saveDialog.ShowDialog() == DialogResult.OK)
				fileName = saveDialog.FileName;
			else
				return;

			// FilterIndex is 1-based and follows the order of the entries in the localized filter
			// string, so that string and these cases must stay in step. An index with no case
			// saves nothing. Every case exports reportGrid, whichever grid is currently shown.
			switch(saveDialog.FilterIndex)
			{
				case 1://Excel File
					DataGridViewExporter.ExportToExcelSpreadsheet(reportGrid, 
																  reportDataGenerator.ActiveReportFormat.UseErrorMessage,
																  reportDataGenerator.ActiveReportFormat.CustomErrorText,
																  reportDataGenerator.GetAllDecimalPoints(),
																  fileName);
					break;
				// Uses the same call and arguments as case 1.
				case 2://Excel 2007 File
					DataGridViewExporter.ExportToExcelSpreadsheet(reportGrid, 
																  reportDataGenerator.ActiveReportFormat.UseErrorMessage,
																  reportDataGenerator.ActiveReportFormat.CustomErrorText,
																  reportDataGenerator.GetAllDecimalPoints(),
																  fileName);
					break;
				case 3://Html File
					DataGridViewExporter.ExportToHtml(reportGrid, fileName);
					break;
				case 4://Text File
					DataGridViewExporter.ExportToText(reportGrid, fileName);
					break;
				case 5://Pdf File
					DataGridViewExporter.ExportToPdf(reportGrid, fileName);
					break;

			}

		}
		private void çıkışToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Unbinds the data source before dropping the field, so the grid no longer refers to the
		/// report data once the form has closed.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			reportGrid.DataSource = null;
			reportGrid = null;
			base.OnClosed(e);
		}

		#region Component Designer generated code
		/// <summary>
		/// Gerekli tasarımcı değişkeni.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem dosyaToolStripMenuItem;
		private ToolStripMenuItem farklıKaydetToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem yazdırToolStripMenuItem;
		private ToolStripMenuItem çıkışToolStripMenuItem;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel statusLabelReportInformation;
		private DataGridView reportGrid;
		private DataGridView statisticsGrid;
		private ToolStripMenuItem baskıÖnizlemeToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;


		/// <summary>
		/// Kullanılan tüm kaynakları temizleyin.
		/// </summary>
		/// <param name="disposing">yönetilen kaynaklar dispose edilmeliyse doğru; aksi halde yanlış.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout. The two grids are added to Controls before the strips, and WinForms
		/// docks controls from the end of the collection first, so a filling grid gets the space
		/// left by the menu and status strips. The RowPrePaint handler is attached here.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportViewerForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.dosyaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.farklıKaydetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.baskıÖnizlemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.yazdırToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.çıkışToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusLabelReportInformation = new System.Windows.Forms.ToolStripStatusLabel();
			this.reportGrid = new System.Windows.Forms.DataGridView();
			this.statisticsGrid = new System.Windows.Forms.DataGridView();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statisticsGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dosyaToolStripMenuItem});
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			// 
			// dosyaToolStripMenuItem
			// 
			this.dosyaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.farklıKaydetToolStripMenuItem,
            this.toolStripSeparator1,
            this.baskıÖnizlemeToolStripMenuItem,
            this.yazdırToolStripMenuItem,
            this.toolStripSeparator2,
            this.çıkışToolStripMenuItem});
			this.dosyaToolStripMenuItem.Name = "dosyaToolStripMenuItem";
			resources.ApplyResources(this.dosyaToolStripMenuItem, "dosyaToolStripMenuItem");
			// 
			// farklıKaydetToolStripMenuItem
			// 
			this.farklıKaydetToolStripMenuItem.Name = "farklıKaydetToolStripMenuItem";
			resources.ApplyResources(this.farklıKaydetToolStripMenuItem, "farklıKaydetToolStripMenuItem");
			this.farklıKaydetToolStripMenuItem.Click += new System.EventHandler(this.farklıKaydetToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// baskıÖnizlemeToolStripMenuItem
			// 
			this.baskıÖnizlemeToolStripMenuItem.Name = "baskıÖnizlemeToolStripMenuItem";
			resources.ApplyResources(this.baskıÖnizlemeToolStripMenuItem, "baskıÖnizlemeToolStripMenuItem");
			this.baskıÖnizlemeToolStripMenuItem.Click += new System.EventHandler(this.baskıÖnizlemeToolStripMenuItem_Click);
			// 
			// yazdırToolStripMenuItem
			// 
			this.yazdırToolStripMenuItem.Name = "yazdırToolStripMenuItem";
			resources.ApplyResources(this.yazdırToolStripMenuItem, "yazdırToolStripMenuItem");
			this.yazdırToolStripMenuItem.Click += new System.EventHandler(this.yazdırToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// çıkışToolStripMenuItem
			// 
			this.çıkışToolStripMenuItem.Name = "çıkışToolStripMenuItem";
			resources.ApplyResources(this.çıkışToolStripMenuItem, "çıkışToolStripMenuItem");
			this.çıkışToolStripMenuItem.Click += new System.EventHandler(this.çıkışToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelReportInformation});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			// 
			// statusLabelReportInformation
			// 
			this.statusLabelReportInformation.Name = "statusLabelReportInformation";
			resources.ApplyResources(this.statusLabelReportInformation, "statusLabelReportInformation");
			// 
			// reportGrid
			// 
			this.reportGrid.AllowUserToAddRows = false;
			this.reportGrid.AllowUserToDeleteRows = false;
			this.reportGrid.AllowUserToResizeRows = false;
			this.reportGrid.BackgroundColor = System.Drawing.Color.Gainsboro;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.reportGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.reportGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			resources.ApplyResources(this.reportGrid, "reportGrid");
			this.reportGrid.Name = "reportGrid";
			this.reportGrid.ReadOnly = true;
			this.reportGrid.RowHeadersVisible = false;
			this.reportGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.reportGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.reportGrid.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.reportGrid_RowPrePaint);
			// 
			// statisticsGrid
			// 
			this.statisticsGrid.AllowUserToAddRows = false;
			this.statisticsGrid.AllowUserToDeleteRows = false;
			this.statisticsGrid.AllowUserToResizeRows = false;
			this.statisticsGrid.BackgroundColor = System.Drawing.Color.Gainsboro;
			this.statisticsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.statisticsGrid.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.statisticsGrid, "statisticsGrid");
			this.statisticsGrid.Name = "statisticsGrid";
			this.statisticsGrid.ReadOnly = true;
			this.statisticsGrid.RowHeadersVisible = false;
			// 
			// ReportViewerForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.reportGrid);
			this.Controls.Add(this.statisticsGrid);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "ReportViewerForm";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statisticsGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		/// <summary>
		/// Does the same printer check and title and subtitle setup as the print handler. It also
		/// sets the owner, page text, total page number, margins, orientation and paper size, and
		/// these stay on the shared printer afterwards.
		/// </summary>
		private void baskıÖnizlemeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if(System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0)
				{
					MessageBox.Show(SLocale.GetString("NoPrinter"), 
									Application.ProductName, 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Error);
					return;
				}
			}
			catch
			{
				MessageBox.Show(SLocale.GetString("NoPrinter"), 
								Application.ProductName, 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Error);
				return;
			}


			printer.Owner = this;
			printer.TitleFont = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
			printer.Title = reportDataGenerator.ActiveReportFormat.ReportName + 
							"(" + reportDataGenerator.ReportStartTime.ToString("dd.MM.yyyy HH:mm:ss") + ")-" +
							"(" + reportDataGenerator.ReportEndTime.ToString("dd.MM.yyyy HH:mm:ss") + ")";

			printer.SubTitleFont = new System.Drawing.Font("Arial", 11, FontStyle.Regular);

			string details = reportDataGenerator.ActiveReportFormat.ReportDetails;
			if(details != "")
				details += "\n";
			details += reportDataGenerator.ActiveReportFormat.AdditionalInformation;
			if(reportDataGenerator.CurrentReportDetails != "")
				details += reportDataGenerator.CurrentReportDetails;


			printer.SubTitle = details;
			printer.SubTitleFormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
			
			printer.PageNumbers = true;
			printer.PageNumberInHeader = false;
			printer.PageNumberOnSeparateLine = true;
			printer.PageNumberAlignment = StringAlignment.Center;

			printer.CellAlignment = StringAlignment.Far;
			printer.ProportionalColumns = true;
			printer.HeaderCellAlignment = StringAlignment.Center;

			printer.FooterSpacing =15;
			printer.CellFormatFlags = StringFormatFlags.FitBlackBox;
			printer.PageText = "";
			printer.ShowTotalPageNumber = true;
			
			System.Drawing.Printing.Margins margins = new System.Drawing.Printing.Margins();
			// Each paper option is multiplied by 3.937 and cut to an int for Printing.Margins. For
			// example, 10 gives 39.37, which becomes 39.
			margins.Left       = (int) (reportDataGenerator.ActiveReportFormat.ReportPaperOptions.Left * 3.937f);
			margins.Right      = (int) (reportDataGenerator.ActiveReportFormat.ReportPaperOptions.Right * 3.937f);
			margins.Top        = (int) (reportDataGenerator.ActiveReportFormat.ReportPaperOptions.Top * 3.937f);
			margins.Bottom     = (int) (reportDataGenerator.ActiveReportFormat.ReportPaperOptions.Bottom * 3.937f);

			printer.PrintMargins = margins;

			// Paper size is set on both the printer settings and the document's own page settings.
			printer.PrinterSett.DefaultPageSettings.Landscape = reportDataGenerator.ActiveReportFormat.ReportPaperOptions.Landscape;
			printer.PrinterSett.DefaultPageSettings.Margins = margins;
			printer.PrinterSett.DefaultPageSettings.PaperSize = reportDataGenerator.ActiveReportFormat.ReportPaperOptions.Size;
			printer.Document.DefaultPageSettings.PaperSize = reportDataGenerator.ActiveReportFormat.ReportPaperOptions.Size;

			if(reportDataGenerator.CalculateStatistics)
				printer.PrintPreviewDataGridView(statisticsGrid);
			else
				printer.PrintPreviewDataGridView(reportGrid);

		}

		private void reportGrid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			// Skips the check unless there is at least one channel column.
			if(reportGrid.Columns.Count > 3)
			{
				for(int i = 0; i < reportDataGenerator.ActiveReportFormat.SelectedChannelsNumberList.Count; i++)
				{
						string channelNumber = reportDataGenerator.ActiveReportFormat.SelectedChannelsNumberList[i];
						DevLib.Channel channel = registeredDevices.GetChannel(channelNumber);
						
						// Channels without alarm values are not coloured.
						if(!channel.UseAlarmValues)
							continue;

						// Channel i is in column i + 3, after the row number, date and time
						// columns.
						DataGridViewCell cell = reportGrid.Rows[e.RowIndex].Cells[i + 3];
						if(cell.Value == null)
							continue;
						string cellValue = cell.Value.ToString();
						// Empty cells, cells with the report's error text and values that
						// Convert.ToDecimal rejects are left uncoloured instead of stopping the
						// paint.
						if(cellValue.Length == 0 || cellValue == reportDataGenerator.ActiveReportFormat.CustomErrorText)
							continue;

						decimal decimalValue = 0;
						try
						{
							decimalValue = Convert.ToDecimal(cell.Value);
						}
						catch
						{
							continue;
						}


						// Only values strictly beyond a limit are coloured. For example, with
						// limits 10 and 50, the value 55 is red, 5 is orange, and 50 or 10 keep
						// their colour. If both tests were true, red would win.
						bool alarmHigh = (decimalValue > channel.UpperAlarmValue);
						bool alarmLow = (decimalValue < channel.LowerAlarmValue);

						if(alarmHigh)
							cell.Style.BackColor = Color.Red;
						else if(alarmLow)
							cell.Style.BackColor = Color.Orange;
				}

			}
		}

	}

}
