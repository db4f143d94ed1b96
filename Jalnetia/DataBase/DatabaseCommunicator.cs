using System;
using System.Data;
using System.Data.OleDb;

namespace Jalnetia.DataBase
{
	
	/// <summary>
	/// DatabaseCommunicator is a class that creates a connection between database file and Jalnetia08. 
	/// </summary>
	public class DatabaseCommunicator : IDisposable
	{
		private readonly OleDbConnection connection;
		private readonly string veritabaniDosyasi;

		/// <summary>
		/// Constructor get a parameter to make data source up
		/// </summary>
		/// <param name="dosyaAdi">Name of the data resouce</param>
		public DatabaseCommunicator(string dosyaAdi)
		{
			veritabaniDosyasi = dosyaAdi;
			try
			{
                // HDR=Yes reads the first sheet row as column names, IMEX=1 reads mixed-type
                // columns as text, and Excel 8.0 selects the .xls format. If this throws,
                // connection stays null.
                connection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + veritabaniDosyasi + ";" + "Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1;\";");
			}
			catch(Exception e)
			{
				Console.WriteLine(e.ToString());
			}
		}
		
		/// <summary>
		/// Function to get a query as parameter and returns it as a DataTable
		/// </summary>
		/// <param name="sorgu">SQLExpression which represents database query that wants to be managed</param>
		/// <returns>Returns database query as a datatable</returns>
		public DataTable VeriTablosuGetir(string sorgu)
		{
			// SQL sorgusu çalıştırılıyor
			OleDbDataAdapter da = new OleDbDataAdapter();
			DataTable dt = new DataTable();
			// The tr-TR locale governs string comparison in this table's sorting, filtering and
			// Select calls.
			dt.Locale=new System.Globalization.CultureInfo("tr-TR");
			try
			{
				OleDbCommand cmd = new OleDbCommand();
				cmd.CommandText = sorgu;
				cmd.Connection = connection;
				da.SelectCommand = cmd;
				// Fill opens the closed connection and closes it again, so no explicit Open is
				// needed. A failure reaches the caller, as an empty table would read as no rows.
				da.Fill(dt);
			}
			catch(Exception e)
			{
				Console.WriteLine(e);
				throw;
			}
			return dt;
		}

		/// <summary>
		/// Disposes the connection
		/// </summary>
		public void Dispose()
		{
			// Dispose() çağırılıyor
			this.Dispose(true);

			// GC'ye bu nesneyi sonlandırması gerekmediği bilgisi veriliyor
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// operetes the dispose function
		/// </summary>
		/// <param name="disposing">determines the status of dispose; disposed if true</param>
		private void Dispose(bool disposing)
		{
			if(disposing == true)
			{
				if(connection != null)
				{
					connection.Dispose();
				}
			}
		}
	}
}
