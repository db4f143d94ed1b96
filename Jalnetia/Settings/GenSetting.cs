/*
 * Holds the program's general display, tray, movement and alarm settings plus one line style per
 * device channel, and persists them as one object with BinaryFormatter. The constructor builds
 * defaults and Save writes the current object to the settings file. Load overwrites every field in
 * place from that file, writing a default file first when none can be read. Because Load copies
 * into this instance rather than replacing it, references held elsewhere, such as the shared one
 * in DGlobal, see the loaded values.
 */
using System;
using System.Collections.Generic;
using Jalnetia.Utilities;
using System.Drawing;

namespace Jalnetia.Settings
{
    /// <summary>
    /// BinaryFormatter stores fields by name, so renaming or adding one can make an existing file
    /// fail to read; Load then gets null and overwrites that file with defaults.
    /// </summary>
    [Serializable]
    public class GenSetting
    {
        /// <summary>
        /// Readonly only fixes the list reference; Load clears and refills its contents, and the
        /// ChannelSettings getter hands out this same live list.
        /// </summary>
        private readonly List<GeneralChannelSettings> channelSettings;

        private string adminPassword = String.Empty;
        private string sensorErrorMessage = "ERR";

        private int graphVisibleAreaSize = 60;

        private Color graphBackgroundColor = Color.White;
        private Color chartBackgroundColor = Color.White;
        private Color axisColor = Color.Black;
        private Color gridColor = Color.Black;

        private bool useCloseButtonForTray = true;
        private bool showProgramOnTaskBar = true;
        private bool useHorizontalGrid = true;
        private bool useVerticalGrid = true;

        private bool isMovementClockwise = false;
        private bool isMovementVertical = true;
        private int autoStatusChangeTime = 10;

        private bool useAlarmSound = false;
        private Color lowerAlarmColor = Color.Gold;
        private Color upperAlarmColor = Color.Red;
        private Color sensorBreakAlarmColor = Color.RoyalBlue;

        public GenSetting()
        {
            // Creates one entry per device channel, five while ChannelCountPerDevice is 5; the
            // colour assignments below use indexes 0 to 4, so a smaller count would throw
            // ArgumentOutOfRangeException.
            channelSettings = new List<GeneralChannelSettings>(ConstantValues.ChannelCountPerDevice);
            for (int i = 0; i < ConstantValues.ChannelCountPerDevice; i++)
            {
                channelSettings.Add(new GeneralChannelSettings());
            }
            channelSettings[0].LineColor = Color.Red;
            channelSettings[1].LineColor = Color.Blue;
            channelSettings[2].LineColor = Color.Green;
            channelSettings[3].LineColor = Color.Orange;
            channelSettings[4].LineColor = Color.Violet;
        }

        public void Load()
        {
            // DeSerializeFromFile returns null both for a missing file and for one that fails to
            // read; a file holding some other type makes this cast throw InvalidCastException.
            GenSetting settings = (GenSetting)IOHelper.DeSerializeFromFile(PathInformation.GeneralSettingsPath);

            // Either null case falls back to a fresh default object, which is written out so later
            // loads find a file; its values are then copied below, resetting this instance to
            // defaults.
            if (settings == null)
            {
                settings = new GenSetting();
                IOHelper.SerializeToFile(PathInformation.GeneralSettingsPath, settings);
            }

            // Every field declared above is copied one by one; a new field must also be copied
            // here, or it keeps its current value after a load.
            this.graphBackgroundColor = settings.graphBackgroundColor;
            this.chartBackgroundColor = settings.chartBackgroundColor;
            this.axisColor = settings.axisColor;
            this.gridColor = settings.gridColor;

            this.graphVisibleAreaSize = settings.graphVisibleAreaSize;

            this.adminPassword = settings.adminPassword;
            this.sensorErrorMessage = settings.sensorErrorMessage;

            this.useCloseButtonForTray = settings.useCloseButtonForTray;
            this.showProgramOnTaskBar = settings.showProgramOnTaskBar;
            this.useHorizontalGrid = settings.useHorizontalGrid;
            this.useVerticalGrid = settings.useVerticalGrid;

            this.isMovementClockwise = settings.isMovementClockwise;
            this.isMovementVertical = settings.isMovementVertical;
            this.autoStatusChangeTime = settings.autoStatusChangeTime;

            this.useAlarmSound = settings.useAlarmSound;
            this.lowerAlarmColor = settings.lowerAlarmColor;
            this.upperAlarmColor = settings.upperAlarmColor;
            this.sensorBreakAlarmColor = settings.sensorBreakAlarmColor;

            // The loaded channel objects themselves are added, and their count comes from the
            // file, so it can differ from ChannelCountPerDevice.
            this.channelSettings.Clear();
            foreach (var item in settings.ChannelSettings)
            {
                this.channelSettings.Add(item);
            }
        }

        public string AdminPassword
        {
            get { return adminPassword; }
            set { adminPassword = value; }
        }

        public string SensorErrorMessage
        {
            get { return sensorErrorMessage; }
            set { sensorErrorMessage = value; }
        }


        /// <summary>
        /// Line appearance for one channel's curve: anti-aliasing on, width 1 and black unless the
        /// GenSetting constructor gives it a colour.
        /// </summary>
        [Serializable]
        internal class GeneralChannelSettings
        {
            private bool useAntiAliasing = true;
            private int lineWidth = 1;
            private Color lineColor = Color.Black;

            public bool UseAntiAliasing
            {
                get { return useAntiAliasing; }
                set { useAntiAliasing = value; }
            }

            public int LineWidth
            {
                get { return lineWidth; }
                set { lineWidth = value; }
            }

            public Color LineColor
            {
                get { return lineColor; }
                set { lineColor = value; }
            }
        }

        /// <summary>
        /// Returns the live list, so edits made through it change what Save writes.
        /// </summary>
        internal List<GeneralChannelSettings> ChannelSettings
        {
            get { return channelSettings; }
        }

        /// <summary>
        /// Serializes this whole object, channel list included; IOHelper catches and prints any
        /// failure, so Save returns normally even when nothing was written.
        /// </summary>
        internal void Save()
        {
            IOHelper.SerializeToFile(PathInformation.GeneralSettingsPath, this);
        }

        public Color GraphBackgroundColor
        {
            get { return graphBackgroundColor; }
            set { graphBackgroundColor = value; }
        }

        public int GraphVisibleAreaSize
        {
            get { return graphVisibleAreaSize; }
            set { graphVisibleAreaSize = value; }
        }

        public bool UseCloseButtonForTray
        {
            get { return useCloseButtonForTray; }
            set { useCloseButtonForTray = value; }
        }

        public bool ShowProgramOnTaskBar
        {
            get { return showProgramOnTaskBar; }
            set { showProgramOnTaskBar = value; }
        }

        public Color ChartBackgroundColor
        {
            get { return chartBackgroundColor; }
            set { chartBackgroundColor = value; }
        }


        public Color AxisColor
        {
            get { return axisColor; }
            set { axisColor = value; }
        }

        public Color GridColor
        {
            get { return gridColor; }
            set { gridColor = value; }
        }

        public bool UseHorizontalGrid
        {
            get { return useHorizontalGrid; }
            set { useHorizontalGrid = value; }
        }

        public bool UseVerticalGrid
        {
            get { return useVerticalGrid; }
            set { useVerticalGrid = value; }
        }

        public bool IsMovementClockwise
        {
            get { return isMovementClockwise; }
            set { isMovementClockwise = value; }
        }
        public bool IsMovementVertical
        {
            get { return isMovementVertical; }
            set { isMovementVertical = value; }
        }
        public int AutoStatusChangeTime
        {
            get { return autoStatusChangeTime; }
            set { autoStatusChangeTime = value; }
        }


        public bool UseAlarmSound
        {
            get { return useAlarmSound; }
            set { useAlarmSound = value; }
        }
        public Color LowerAlarmColor
        {
            get { return lowerAlarmColor; }
            set { lowerAlarmColor = value; }
        }

        public Color UpperAlarmColor
        {
            get { return upperAlarmColor; }
            set { upperAlarmColor = value; }
        }

        public Color SensorBreakAlarmColor
        {
            get { return sensorBreakAlarmColor; }
            set { sensorBreakAlarmColor = value; }
        }
    }
}
