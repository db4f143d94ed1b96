/*
 * Holds the drawing settings of one curve on a graph: its linked device channel, the axis value
 * range and division count, axis visibility and side, and the curve's colour, dash style and
 * width. Instances are serializable, so every field takes part in any saved form, and Clone makes
 * a field-by-field copy.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Jalnetia.Reporting
{
    //Grafikte bir kanala ait özellikleri barındırır
    [Serializable]
    public class GraphChannelProperty
    {
        private string propertyIndex;
        
        //Bu property durduğu jalnetia cihazının gerçek kanal numarası 
        private DevLib.Channel linkedChannel;

        /// <summary>
        /// The default axis range is 0 to 1000; no setter checks that LowerValue stays below
        /// UpperValue, so callers keep that order.
        /// </summary>
        private decimal lowerValue = 0.0M;
        private decimal upperValue = 1000.0M;

        /// <summary>
        /// The SliceCount and CurveSize setters take any int, including zero or negatives.
        /// </summary>
        private int sliceCount = 10;
        private bool showYAxis = true;
        private bool leftAligned = true;

        private int axisIndex = 0;
        private Color curveColor = Color.Black;
        private DashStyle curveDashStyle = DashStyle.Solid;
        private int curveSize = 1;

        public GraphChannelProperty()
        {
        }

        /// <summary>
        /// Assigns all eleven fields to a new instance; a field added to the class must be added
        /// here too, or copies keep its default.
        /// </summary>
        public GraphChannelProperty Clone()
        {
            GraphChannelProperty prop = new GraphChannelProperty();
            prop.linkedChannel = this.linkedChannel;
            prop.axisIndex = this.axisIndex;
            prop.curveColor = this.curveColor;
            prop.curveDashStyle = this.curveDashStyle;
            prop.curveSize = this.curveSize;
            prop.leftAligned = this.leftAligned;
            prop.lowerValue = this.lowerValue;
            prop.propertyIndex = this.propertyIndex;
            prop.showYAxis = this.showYAxis;
            prop.sliceCount = this.sliceCount;
            prop.upperValue = this.upperValue;
            return prop;
        }

        //Combobox'ta gözükmesi için gereken bilgi..
        public override string ToString()
        {
            // Reads ChannelNumber from the linked channel, so an instance built with the
            // parameterless constructor needs LinkedChannel set before it is shown.
            return linkedChannel.ChannelNumber;
        }

        /// <summary>
        /// Sets only the linked channel; all display settings keep the defaults declared above.
        /// </summary>
        public GraphChannelProperty(DevLib.Channel channel)
        {
            this.linkedChannel = channel;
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

        public int SliceCount
        {
            get { return sliceCount; }
            set { sliceCount = value; }
        }

        public bool ShowYAxis
        {
            get { return showYAxis; }
            set { showYAxis = value; }
        }

        public bool LeftAligned
        {
            get { return leftAligned; }
            set { leftAligned = value; }
        }


        public int AxisIndex
        {
            get { return axisIndex; }
            set { axisIndex = value; }
        }

        public Color CurveColor
        {
            get { return curveColor; }
            set { curveColor = value; }
        }
        public DashStyle CurveDashStyle
        {
            get { return curveDashStyle; }
            set { curveDashStyle = value; }
        }
        public int CurveSize
        {
            get { return curveSize; }
            set { curveSize = value; }
        }

        public DevLib.Channel LinkedChannel
        {
            get { return linkedChannel; }
            set { linkedChannel = value; }
        }

        public string PropertyIndex
        {
            get { return propertyIndex; }
            set { propertyIndex = value; }
        }
    }
}
