using System;
using System.Collections.Generic;

namespace Jalnetia.Reporting
{
    /// <summary>
    /// ProcessManager her rapor eklendiğinde yeniden oluşturulur ve o raporla ilgili istatistik ve hesaplamalar için kullanılır.
    /// bu şekilde rapory yoneticisinden genel istatistikler ve rapor ile ilgili hesaplamalara dair raporlar alınabilir.
    /// </summary>
    [Serializable]
    public class ProcessManager
    {
        private readonly List<WProcess> processList;  // rapor için yapılan işlemlerin, rapor üzerindeki sonuclarının ve ölçümlerinin(gecen zaman,sicakligi max-min,rölenin kapa-ac süresi gibi)
        // tutulduğu liste her rapor eklendiğinde işlemler yapılır ve liste burada tutulur

        /// <summary>
        /// Yapıcı metod
        /// </summary>
        public ProcessManager()
        {
            // One list per manager, so the results of one report never mix with another report's
            // processes.
            processList = new List<WProcess>();
        }


        /// <summary>
        /// Callers add and read processes directly on this instance. There is no copy.
        /// </summary>
        public List<WProcess> ProcessList
        {
            get { return processList; }
        }
    }
}
