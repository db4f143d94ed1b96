using System;
using System.Collections.Generic;
using RptLib;

namespace Jalnetia.Reporting
{

    /// <summary>
    /// Örneğin Islem 1, 3 numaralı kanalların grafiğini çizdirmek istiyor,"Grafik üret" butonu tıklanır ve gerekli bilgiler GraphicsFormat örneği içinde tutuluyor.
    /// Bu format bilgileri artık GraphicsFormat örneği içinde saklanıyor. daha sonra bu nesne ReportManagera ekleniyor.
    /// Yani raporu istenilen sayfada yazdırmak istediğimizde sadece tüm kanalların kendi veritabanları(binary database) üzüerinden
    /// testten start butonuna basıldığında verinin veritabanına kaydedildiği dosya) binary dosyalardan ilgili bilgileri okuyup
    /// istenilen sayfada grafikleri çizip ekliyor. 
    /// ReportManager grafik, tablo ya da geliştirilen başka rapor formatlarini bu liste içinde saklıyor. daha sonra tüm bu formatlar ırgalanıp güzel güzel istenilen 
    /// yere yerleştiriliyor.ReportManager ayrıca bu rapor için oluşturulan processManager örneğini de saklıyor.
    /// </summary>
    [Serializable]
    public sealed class ReportManager
    {
        /// <summary>
        /// Holds graph, table or other formats in the order they were added. Each derives from
        /// GeneralReportFormat, so new format types fit without changes here.
        /// </summary>
        private readonly List<GeneralReportFormat> reportFormatList;  //Eklenen her rapor (tablo,grafik gibi) (raporlanan aralığa göre eklenen - oluşturulan nesneler) bu liste içinde saklanır
                                                                      // eklenen raporlara ait nesneler generalReportFormat'tan kalıtım alır.
        private ReportDateSelectionType reportDateType = ReportDateSelectionType.Last1Day;
        /// <summary>
        /// Nothing here checks that start comes before end. That ordering is up to whoever fills
        /// the manager.
        /// </summary>
        private DateTime reportStartTime;
        private DateTime reportEndTime;
        /// <summary>
        /// Stays null until set. Anything printing it on a report must allow for that.
        /// </summary>
        private string currentReportDetails;     // raporlarin üzerinde görülecek bilgilerdir
        private bool calculateStatistics;

        /// <summary>
        /// Yapıcı metod
        /// </summary>
        public ReportManager()
        {
            // Created once and exposed by reference, so formats are added through
            // ReportFormatList.
            reportFormatList = new List<GeneralReportFormat>();
        }

        public List<GeneralReportFormat> ReportFormatList
        {
            get { return reportFormatList; }
        }

        public DateTime ReportStartTime
        {
            get { return reportStartTime; }
            set { reportStartTime = value; }
        }

        public DateTime ReportEndTime
        {
            get { return reportEndTime; }
            set { reportEndTime = value; }
        }

        public ReportDateSelectionType ReportDateType
        {
            get { return reportDateType; }
            set { reportDateType = value; }
        }

        public bool CalculateStatistics
        {
            get { return calculateStatistics; }
            set { calculateStatistics = value; }
        }

        public string CurrentReportDetails
        {
            get { return currentReportDetails; }
            set { currentReportDetails = value; }
        }
    }
}
