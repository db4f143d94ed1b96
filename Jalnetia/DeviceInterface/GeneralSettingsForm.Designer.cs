namespace Jalnetia.DeviceInterface
{
    partial class GeneralSettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralSettingsForm));
            this.checkBoxRunOnStartUp = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.checkBoxUseCloseButtonForTray = new System.Windows.Forms.CheckBox();
            this.comboBoxMovementDirection = new System.Windows.Forms.ComboBox();
            this.checkBoxVerGrid = new System.Windows.Forms.CheckBox();
            this.checkBoxHorGrid = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBoxAutoStatusChangeTime = new System.Windows.Forms.ComboBox();
            this.comboBoxGraphVisibleArea = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownLineWidth1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLineWidth2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLineWidth3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLineWidth4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLineWidth5 = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.checkBoxUseAA = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.channelGroup = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxUseAlarmSound = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lineSeperator1 = new Jalnetia.DeviceInterface.UserFiles.LineSeperator();
            this.colorComboBoxLineColor5 = new Jalnetia.DeviceInterface.UserFiles.ColorComboBox();
            this.colorComboBoxLineColor4 = new Jalnetia.DeviceInterface.UserFiles.ColorComboBox();
            this.colorComboBoxLineColor3 = new Jalnetia.DeviceInterface.UserFiles.ColorComboBox();
            this.colorComboBoxLineColor2 = new Jalnetia.DeviceInterface.UserFiles.ColorComboBox();
            this.colorComboBoxLineColor1 = new Jalnetia.DeviceInterface.UserFiles.ColorComboBox();
            this.colorComboBoxGrid = new Jalnetia.DeviceInterface.UserFiles.ColorComboBox();
            this.colorComboBoxDynamicGraph = new Jalnetia.DeviceInterface.UserFiles.ColorComboBox();
            this.colorComboBoxAxis = new Jalnetia.DeviceInterface.UserFiles.ColorComboBox();
            this.colorComboBoxChart = new Jalnetia.DeviceInterface.UserFiles.ColorComboBox();
            this.colorComboBoxLowerAlarmColor = new Jalnetia.DeviceInterface.UserFiles.ColorComboBox();
            this.colorComboBoxUpperAlarmColor = new Jalnetia.DeviceInterface.UserFiles.ColorComboBox();
            this.colorComboBoxSensorBreakAlarmColor = new Jalnetia.DeviceInterface.UserFiles.ColorComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineWidth1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineWidth2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineWidth3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineWidth4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineWidth5)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.channelGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxRunOnStartUp
            // 
            resources.ApplyResources(this.checkBoxRunOnStartUp, "checkBoxRunOnStartUp");
            this.checkBoxRunOnStartUp.Name = "checkBoxRunOnStartUp";
            this.checkBoxRunOnStartUp.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseCloseButtonForTray
            // 
            resources.ApplyResources(this.checkBoxUseCloseButtonForTray, "checkBoxUseCloseButtonForTray");
            this.checkBoxUseCloseButtonForTray.Name = "checkBoxUseCloseButtonForTray";
            this.checkBoxUseCloseButtonForTray.UseVisualStyleBackColor = true;
            // 
            // comboBoxMovementDirection
            // 
            this.comboBoxMovementDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMovementDirection.FormattingEnabled = true;
            this.comboBoxMovementDirection.Items.AddRange(new object[] {
            resources.GetString("comboBoxMovementDirection.Items"),
            resources.GetString("comboBoxMovementDirection.Items1"),
            resources.GetString("comboBoxMovementDirection.Items2"),
            resources.GetString("comboBoxMovementDirection.Items3")});
            resources.ApplyResources(this.comboBoxMovementDirection, "comboBoxMovementDirection");
            this.comboBoxMovementDirection.Name = "comboBoxMovementDirection";
            // 
            // checkBoxVerGrid
            // 
            resources.ApplyResources(this.checkBoxVerGrid, "checkBoxVerGrid");
            this.checkBoxVerGrid.Checked = true;
            this.checkBoxVerGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVerGrid.Name = "checkBoxVerGrid";
            this.checkBoxVerGrid.UseVisualStyleBackColor = true;
            // 
            // checkBoxHorGrid
            // 
            resources.ApplyResources(this.checkBoxHorGrid, "checkBoxHorGrid");
            this.checkBoxHorGrid.Checked = true;
            this.checkBoxHorGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHorGrid.Name = "checkBoxHorGrid";
            this.checkBoxHorGrid.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // comboBoxAutoStatusChangeTime
            // 
            this.comboBoxAutoStatusChangeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAutoStatusChangeTime.FormattingEnabled = true;
            this.comboBoxAutoStatusChangeTime.Items.AddRange(new object[] {
            resources.GetString("comboBoxAutoStatusChangeTime.Items"),
            resources.GetString("comboBoxAutoStatusChangeTime.Items1"),
            resources.GetString("comboBoxAutoStatusChangeTime.Items2"),
            resources.GetString("comboBoxAutoStatusChangeTime.Items3"),
            resources.GetString("comboBoxAutoStatusChangeTime.Items4"),
            resources.GetString("comboBoxAutoStatusChangeTime.Items5"),
            resources.GetString("comboBoxAutoStatusChangeTime.Items6"),
            resources.GetString("comboBoxAutoStatusChangeTime.Items7"),
            resources.GetString("comboBoxAutoStatusChangeTime.Items8"),
            resources.GetString("comboBoxAutoStatusChangeTime.Items9")});
            resources.ApplyResources(this.comboBoxAutoStatusChangeTime, "comboBoxAutoStatusChangeTime");
            this.comboBoxAutoStatusChangeTime.Name = "comboBoxAutoStatusChangeTime";
            // 
            // comboBoxGraphVisibleArea
            // 
            this.comboBoxGraphVisibleArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGraphVisibleArea.FormattingEnabled = true;
            this.comboBoxGraphVisibleArea.Items.AddRange(new object[] {
            resources.GetString("comboBoxGraphVisibleArea.Items"),
            resources.GetString("comboBoxGraphVisibleArea.Items1"),
            resources.GetString("comboBoxGraphVisibleArea.Items2"),
            resources.GetString("comboBoxGraphVisibleArea.Items3"),
            resources.GetString("comboBoxGraphVisibleArea.Items4"),
            resources.GetString("comboBoxGraphVisibleArea.Items5"),
            resources.GetString("comboBoxGraphVisibleArea.Items6"),
            resources.GetString("comboBoxGraphVisibleArea.Items7"),
            resources.GetString("comboBoxGraphVisibleArea.Items8"),
            resources.GetString("comboBoxGraphVisibleArea.Items9"),
            resources.GetString("comboBoxGraphVisibleArea.Items10"),
            resources.GetString("comboBoxGraphVisibleArea.Items11"),
            resources.GetString("comboBoxGraphVisibleArea.Items12"),
            resources.GetString("comboBoxGraphVisibleArea.Items13")});
            resources.ApplyResources(this.comboBoxGraphVisibleArea, "comboBoxGraphVisibleArea");
            this.comboBoxGraphVisibleArea.Name = "comboBoxGraphVisibleArea";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // numericUpDownLineWidth1
            // 
            resources.ApplyResources(this.numericUpDownLineWidth1, "numericUpDownLineWidth1");
            this.numericUpDownLineWidth1.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownLineWidth1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLineWidth1.Name = "numericUpDownLineWidth1";
            this.numericUpDownLineWidth1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDownLineWidth2
            // 
            resources.ApplyResources(this.numericUpDownLineWidth2, "numericUpDownLineWidth2");
            this.numericUpDownLineWidth2.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownLineWidth2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLineWidth2.Name = "numericUpDownLineWidth2";
            this.numericUpDownLineWidth2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDownLineWidth3
            // 
            resources.ApplyResources(this.numericUpDownLineWidth3, "numericUpDownLineWidth3");
            this.numericUpDownLineWidth3.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownLineWidth3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLineWidth3.Name = "numericUpDownLineWidth3";
            this.numericUpDownLineWidth3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDownLineWidth4
            // 
            resources.ApplyResources(this.numericUpDownLineWidth4, "numericUpDownLineWidth4");
            this.numericUpDownLineWidth4.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownLineWidth4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLineWidth4.Name = "numericUpDownLineWidth4";
            this.numericUpDownLineWidth4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDownLineWidth5
            // 
            resources.ApplyResources(this.numericUpDownLineWidth5, "numericUpDownLineWidth5");
            this.numericUpDownLineWidth5.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownLineWidth5.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLineWidth5.Name = "numericUpDownLineWidth5";
            this.numericUpDownLineWidth5.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // checkBoxUseAA
            // 
            resources.ApplyResources(this.checkBoxUseAA, "checkBoxUseAA");
            this.checkBoxUseAA.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxUseAA.Name = "checkBoxUseAA";
            this.checkBoxUseAA.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxVerGrid);
            this.groupBox1.Controls.Add(this.checkBoxHorGrid);
            this.groupBox1.Controls.Add(this.comboBoxMovementDirection);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.colorComboBoxGrid);
            this.groupBox1.Controls.Add(this.comboBoxGraphVisibleArea);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.colorComboBoxDynamicGraph);
            this.groupBox1.Controls.Add(this.colorComboBoxAxis);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.colorComboBoxChart);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // channelGroup
            // 
            this.channelGroup.Controls.Add(this.lineSeperator1);
            this.channelGroup.Controls.Add(this.numericUpDownLineWidth5);
            this.channelGroup.Controls.Add(this.numericUpDownLineWidth4);
            this.channelGroup.Controls.Add(this.colorComboBoxLineColor5);
            this.channelGroup.Controls.Add(this.colorComboBoxLineColor4);
            this.channelGroup.Controls.Add(this.colorComboBoxLineColor3);
            this.channelGroup.Controls.Add(this.colorComboBoxLineColor2);
            this.channelGroup.Controls.Add(this.colorComboBoxLineColor1);
            this.channelGroup.Controls.Add(this.checkBoxUseAA);
            this.channelGroup.Controls.Add(this.numericUpDownLineWidth3);
            this.channelGroup.Controls.Add(this.numericUpDownLineWidth2);
            this.channelGroup.Controls.Add(this.numericUpDownLineWidth1);
            this.channelGroup.Controls.Add(this.label28);
            this.channelGroup.Controls.Add(this.label4);
            this.channelGroup.Controls.Add(this.label2);
            this.channelGroup.Controls.Add(this.label1);
            this.channelGroup.Controls.Add(this.label27);
            this.channelGroup.Controls.Add(this.label30);
            this.channelGroup.Controls.Add(this.label29);
            resources.ApplyResources(this.channelGroup, "channelGroup");
            this.channelGroup.Name = "channelGroup";
            this.channelGroup.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkBoxUseAlarmSound
            // 
            resources.ApplyResources(this.checkBoxUseAlarmSound, "checkBoxUseAlarmSound");
            this.checkBoxUseAlarmSound.Name = "checkBoxUseAlarmSound";
            this.checkBoxUseAlarmSound.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // lineSeperator1
            // 
            resources.ApplyResources(this.lineSeperator1, "lineSeperator1");
            this.lineSeperator1.LowerColor = System.Drawing.Color.White;
            this.lineSeperator1.MaximumSize = new System.Drawing.Size(2000, 2);
            this.lineSeperator1.MinimumSize = new System.Drawing.Size(0, 2);
            this.lineSeperator1.Name = "lineSeperator1";
            this.lineSeperator1.UpperColor = System.Drawing.Color.DimGray;
            // 
            // colorComboBoxLineColor5
            // 
            this.colorComboBoxLineColor5.BackColor = System.Drawing.Color.Transparent;
            this.colorComboBoxLineColor5.Extended = true;
            resources.ApplyResources(this.colorComboBoxLineColor5, "colorComboBoxLineColor5");
            this.colorComboBoxLineColor5.Name = "colorComboBoxLineColor5";
            this.colorComboBoxLineColor5.SelectedColor = System.Drawing.Color.Fuchsia;
            // 
            // colorComboBoxLineColor4
            // 
            this.colorComboBoxLineColor4.BackColor = System.Drawing.Color.Transparent;
            this.colorComboBoxLineColor4.Extended = true;
            resources.ApplyResources(this.colorComboBoxLineColor4, "colorComboBoxLineColor4");
            this.colorComboBoxLineColor4.Name = "colorComboBoxLineColor4";
            this.colorComboBoxLineColor4.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            // 
            // colorComboBoxLineColor3
            // 
            this.colorComboBoxLineColor3.BackColor = System.Drawing.Color.Transparent;
            this.colorComboBoxLineColor3.Extended = true;
            resources.ApplyResources(this.colorComboBoxLineColor3, "colorComboBoxLineColor3");
            this.colorComboBoxLineColor3.Name = "colorComboBoxLineColor3";
            this.colorComboBoxLineColor3.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            // 
            // colorComboBoxLineColor2
            // 
            this.colorComboBoxLineColor2.BackColor = System.Drawing.Color.Transparent;
            this.colorComboBoxLineColor2.Extended = true;
            resources.ApplyResources(this.colorComboBoxLineColor2, "colorComboBoxLineColor2");
            this.colorComboBoxLineColor2.Name = "colorComboBoxLineColor2";
            this.colorComboBoxLineColor2.SelectedColor = System.Drawing.Color.Blue;
            // 
            // colorComboBoxLineColor1
            // 
            this.colorComboBoxLineColor1.BackColor = System.Drawing.Color.Transparent;
            this.colorComboBoxLineColor1.Extended = true;
            resources.ApplyResources(this.colorComboBoxLineColor1, "colorComboBoxLineColor1");
            this.colorComboBoxLineColor1.Name = "colorComboBoxLineColor1";
            this.colorComboBoxLineColor1.SelectedColor = System.Drawing.Color.Red;
            // 
            // colorComboBoxGrid
            // 
            this.colorComboBoxGrid.Extended = true;
            resources.ApplyResources(this.colorComboBoxGrid, "colorComboBoxGrid");
            this.colorComboBoxGrid.Name = "colorComboBoxGrid";
            this.colorComboBoxGrid.SelectedColor = System.Drawing.Color.Black;
            // 
            // colorComboBoxDynamicGraph
            // 
            this.colorComboBoxDynamicGraph.Extended = true;
            resources.ApplyResources(this.colorComboBoxDynamicGraph, "colorComboBoxDynamicGraph");
            this.colorComboBoxDynamicGraph.Name = "colorComboBoxDynamicGraph";
            this.colorComboBoxDynamicGraph.SelectedColor = System.Drawing.Color.Black;
            // 
            // colorComboBoxAxis
            // 
            this.colorComboBoxAxis.Extended = true;
            resources.ApplyResources(this.colorComboBoxAxis, "colorComboBoxAxis");
            this.colorComboBoxAxis.Name = "colorComboBoxAxis";
            this.colorComboBoxAxis.SelectedColor = System.Drawing.Color.Black;
            // 
            // colorComboBoxChart
            // 
            this.colorComboBoxChart.Extended = true;
            resources.ApplyResources(this.colorComboBoxChart, "colorComboBoxChart");
            this.colorComboBoxChart.Name = "colorComboBoxChart";
            this.colorComboBoxChart.SelectedColor = System.Drawing.Color.Black;
            // 
            // colorComboBoxLowerAlarmColor
            // 
            this.colorComboBoxLowerAlarmColor.BackColor = System.Drawing.Color.Transparent;
            this.colorComboBoxLowerAlarmColor.Extended = true;
            resources.ApplyResources(this.colorComboBoxLowerAlarmColor, "colorComboBoxLowerAlarmColor");
            this.colorComboBoxLowerAlarmColor.Name = "colorComboBoxLowerAlarmColor";
            this.colorComboBoxLowerAlarmColor.SelectedColor = System.Drawing.Color.Gold;
            // 
            // colorComboBoxUpperAlarmColor
            // 
            this.colorComboBoxUpperAlarmColor.BackColor = System.Drawing.Color.Transparent;
            this.colorComboBoxUpperAlarmColor.Extended = true;
            resources.ApplyResources(this.colorComboBoxUpperAlarmColor, "colorComboBoxUpperAlarmColor");
            this.colorComboBoxUpperAlarmColor.Name = "colorComboBoxUpperAlarmColor";
            this.colorComboBoxUpperAlarmColor.SelectedColor = System.Drawing.Color.Red;
            // 
            // colorComboBoxSensorBreakAlarmColor
            // 
            this.colorComboBoxSensorBreakAlarmColor.BackColor = System.Drawing.Color.Transparent;
            this.colorComboBoxSensorBreakAlarmColor.Extended = true;
            resources.ApplyResources(this.colorComboBoxSensorBreakAlarmColor, "colorComboBoxSensorBreakAlarmColor");
            this.colorComboBoxSensorBreakAlarmColor.Name = "colorComboBoxSensorBreakAlarmColor";
            this.colorComboBoxSensorBreakAlarmColor.SelectedColor = System.Drawing.Color.RoyalBlue;
            // 
            // GeneralSettingsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxUseAlarmSound);
            this.Controls.Add(this.channelGroup);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxUseCloseButtonForTray);
            this.Controls.Add(this.checkBoxRunOnStartUp);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.comboBoxAutoStatusChangeTime);
            this.Controls.Add(this.colorComboBoxSensorBreakAlarmColor);
            this.Controls.Add(this.colorComboBoxUpperAlarmColor);
            this.Controls.Add(this.colorComboBoxLowerAlarmColor);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeneralSettingsForm";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineWidth1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineWidth2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineWidth3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineWidth4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineWidth5)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.channelGroup.ResumeLayout(false);
            this.channelGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxRunOnStartUp;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.NumericUpDown numericUpDownLineWidth5;
        private Jalnetia.DeviceInterface.UserFiles.ColorComboBox colorComboBoxLineColor5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private Jalnetia.DeviceInterface.UserFiles.ColorComboBox colorComboBoxDynamicGraph;
        private System.Windows.Forms.NumericUpDown numericUpDownLineWidth1;
        private Jalnetia.DeviceInterface.UserFiles.ColorComboBox colorComboBoxLineColor1;
        private System.Windows.Forms.CheckBox checkBoxUseAA;
        private System.Windows.Forms.NumericUpDown numericUpDownLineWidth2;
        private Jalnetia.DeviceInterface.UserFiles.ColorComboBox colorComboBoxLineColor2;
        private System.Windows.Forms.NumericUpDown numericUpDownLineWidth3;
        private Jalnetia.DeviceInterface.UserFiles.ColorComboBox colorComboBoxLineColor3;
        private System.Windows.Forms.NumericUpDown numericUpDownLineWidth4;
        private Jalnetia.DeviceInterface.UserFiles.ColorComboBox colorComboBoxLineColor4;
        private System.Windows.Forms.ComboBox comboBoxGraphVisibleArea;
        private System.Windows.Forms.CheckBox checkBoxUseCloseButtonForTray;
        private readonly int[] graphSize = {60, 120, 180, 300, 600, 900, 1800, 3600, 7200, 10800, 21600, 28800, 43200, 86400};
        private System.Windows.Forms.Label label19;
        private Jalnetia.DeviceInterface.UserFiles.ColorComboBox colorComboBoxChart;
        private System.Windows.Forms.Label label23;
        private Jalnetia.DeviceInterface.UserFiles.ColorComboBox colorComboBoxAxis;
        private System.Windows.Forms.CheckBox checkBoxVerGrid;
        private System.Windows.Forms.CheckBox checkBoxHorGrid;
        private System.Windows.Forms.Label label24;
        private Jalnetia.DeviceInterface.UserFiles.ColorComboBox colorComboBoxGrid;
        private System.Windows.Forms.ComboBox comboBoxMovementDirection;
        private System.Windows.Forms.Label label26;
        private readonly int[] autoStatusChangeTime = {5, 10, 20, 30, 60, 120, 180, 300, 600, -1};
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox comboBoxAutoStatusChangeTime;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox channelGroup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Jalnetia.DeviceInterface.UserFiles.LineSeperator lineSeperator1;
        private System.Windows.Forms.CheckBox checkBoxUseAlarmSound;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Jalnetia.DeviceInterface.UserFiles.ColorComboBox colorComboBoxLowerAlarmColor;
        private Jalnetia.DeviceInterface.UserFiles.ColorComboBox colorComboBoxUpperAlarmColor;
        private Jalnetia.DeviceInterface.UserFiles.ColorComboBox colorComboBoxSensorBreakAlarmColor;
    }
}
