using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevLib;
using RptLib;
namespace Jalnetia.Reporting
{
    /// <summary>
    /// İstenilen bölgedeki verilerin grafik formatı her rapor eklendinde bu sınıfın bir örneği oluşturulur ve gerekli bilgileri doldurulup Report Manager'a eklenir.
    /// </summary>
    [Serializable]
    public sealed class GraphicsFormat : GeneralReportFormat
    {
        /// <summary>
        /// With UpperValue, this sets the vertical range the series are drawn over. Nothing here
        /// checks that it is below UpperValue.
        /// </summary>
        private decimal lowerValue;                        //Serileri çizerken düşey eksendeki başlangıç değeri
        private decimal upperValue;                        //Serileri çizerken düşey eksendeki bitiş değeri
        private int sliceCount;                            //Serileri çizerken düşey eksendeki çizgi sayısı
        private Color backColor;                           //Çizim alanında kullanılacak arka plan rengi
        private Color gridColor;                           //grid (ızgara) rengi
        private DashStyle lineDashStyle;                   //grid çizgi tipi
        private int lineWidth;                             //grid çizgi kalınlığı
        private readonly List<GraphChannelProperty> channelPropertyList;  //grafik çizilirken kullanılacak kanal bilgilerini tutar(çizgi tipi,çizgi kalınlığı,ölçek)
        /// <summary>
        /// Defaults for a new format are 10 horizontal lines, both grids on and an 11 pt font. The
        /// other fields keep their type defaults (zero, empty colour) until set.
        /// </summary>
        private int horizontalSliceCount = 10;       // yatay çizgilerin sayısı
        private bool useHGrid = true;                // yatay çizgilerin kullanımı
        private bool useVGrid = true;                // dikey çizgilerin kullanımı
        private float fontSize = 11f;                // Font'un boyutu
        
        /// <summary>
        /// Yapıcı metod
        /// </summary>
        public GraphicsFormat()
        {
            // The list is created once and never replaced. ChannelPropertyList hands out this same
            // instance, so callers add channels to it directly.
            channelPropertyList = new List<GraphChannelProperty>();
        }

        /// <summary>
        /// Counts the channel property entries added so far. No separate selection flag is
        /// involved.
        /// </summary>
        public int TotalSelectedChannelCount
        {
            get { return channelPropertyList.Count; }
        }

        public int SliceCount
        {
            get { return sliceCount; }
            set { sliceCount = value; }
        }

        public decimal LowerValue
        {
            get { return lowerValue; }
            set { lowerValue = value; }
        }

        public decimal UpperValue
        {
            get { return upperValue; }
            set { upperValue = value; }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        public Color GridColor
        {
            get { return gridColor; }
            set { gridColor = value; }
        }

        public DashStyle LineDashStyle
        {
            get { return lineDashStyle; }
            set { lineDashStyle = value; }
        }

        public bool UseHGrid
        {
            get { return useHGrid; }
            set { useHGrid = value; }
        }

        public bool UseVGrid
        {
            get { return useVGrid; }
            set { useVGrid = value; }
        }

        public int LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; }
        }

        public float FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        /// <summary>
        /// Read-only reference, but the list itself is mutable. Callers own its contents.
        /// </summary>
        public List<GraphChannelProperty> ChannelPropertyList
        {
            get { return channelPropertyList; }
        }

        public int HorizontalSliceCount
        {
            get { return horizontalSliceCount; }
            set { horizontalSliceCount = value; }
        }
    }
}
