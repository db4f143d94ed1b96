using System.Windows.Forms;

namespace Jalnetia.DeviceInterface
{
    partial class NewGraphFormatForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewGraphFormatForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxRaporAdi = new System.Windows.Forms.TextBox();
            this.channelGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxSamplingType = new System.Windows.Forms.ComboBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.selectedChannelsGrid = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
            this.comboBoxSamplingPeriod = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDownSliceCount = new System.Windows.Forms.NumericUpDown();
            this.comboBoxTime = new System.Windows.Forms.ComboBox();
            this.comboBoxDate = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxVertical = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBoxHorizontal = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDownHorizontalSliceCount = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLineWidth = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.buttonChannelProperties = new System.Windows.Forms.Button();
            this.comboBoxTimeFormat = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxDetails = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PropIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colorComboGridColor = new Jalnetia.DeviceInterface.UserFiles.ColorComboBox();
            this.colorComboBackColor = new Jalnetia.DeviceInterface.UserFiles.ColorComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.channelGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedChannelsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSliceCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHorizontalSliceCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // textBoxRaporAdi
            // 
            this.textBoxRaporAdi.AccessibleDescription = null;
            this.textBoxRaporAdi.AccessibleName = null;
            resources.ApplyResources(this.textBoxRaporAdi, "textBoxRaporAdi");
            this.textBoxRaporAdi.BackgroundImage = null;
            this.textBoxRaporAdi.Font = null;
            this.textBoxRaporAdi.Name = "textBoxRaporAdi";
            // 
            // channelGrid
            // 
            this.channelGrid.AccessibleDescription = null;
            this.channelGrid.AccessibleName = null;
            this.channelGrid.AllowUserToAddRows = false;
            this.channelGrid.AllowUserToDeleteRows = false;
            this.channelGrid.AllowUserToResizeColumns = false;
            this.channelGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.channelGrid, "channelGrid");
            this.channelGrid.BackgroundImage = null;
            this.channelGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.channelGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Column1});
            this.channelGrid.Font = null;
            this.channelGrid.Name = "channelGrid";
            this.channelGrid.ReadOnly = true;
            this.channelGrid.RowHeadersVisible = false;
            this.channelGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.channelGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.channelGrid_CellDoubleClick);
            this.channelGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.channelGrid_CellClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 81.21828F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.FillWeight = 118.7817F;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // button1
            // 
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackgroundImage = null;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.AccessibleDescription = null;
            this.button2.AccessibleName = null;
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackgroundImage = null;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // comboBoxSamplingType
            // 
            this.comboBoxSamplingType.AccessibleDescription = null;
            this.comboBoxSamplingType.AccessibleName = null;
            resources.ApplyResources(this.comboBoxSamplingType, "comboBoxSamplingType");
            this.comboBoxSamplingType.BackgroundImage = null;
            this.comboBoxSamplingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSamplingType.Font = null;
            this.comboBoxSamplingType.FormattingEnabled = true;
            this.comboBoxSamplingType.Items.AddRange(new object[] {
            resources.GetString("comboBoxSamplingType.Items"),
            resources.GetString("comboBoxSamplingType.Items1"),
            resources.GetString("comboBoxSamplingType.Items2"),
            resources.GetString("comboBoxSamplingType.Items3")});
            this.comboBoxSamplingType.Name = "comboBoxSamplingType";
            // 
            // button5
            // 
            this.button5.AccessibleDescription = null;
            this.button5.AccessibleName = null;
            resources.ApplyResources(this.button5, "button5");
            this.button5.BackgroundImage = null;
            this.button5.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button5.Font = null;
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.AccessibleDescription = null;
            this.button6.AccessibleName = null;
            resources.ApplyResources(this.button6, "button6");
            this.button6.BackgroundImage = null;
            this.button6.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button6.Font = null;
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // selectedChannelsGrid
            // 
            this.selectedChannelsGrid.AccessibleDescription = null;
            this.selectedChannelsGrid.AccessibleName = null;
            this.selectedChannelsGrid.AllowUserToAddRows = false;
            this.selectedChannelsGrid.AllowUserToDeleteRows = false;
            this.selectedChannelsGrid.AllowUserToResizeColumns = false;
            this.selectedChannelsGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.selectedChannelsGrid, "selectedChannelsGrid");
            this.selectedChannelsGrid.BackgroundImage = null;
            this.selectedChannelsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.selectedChannelsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.Column2,
            this.dataGridViewTextBoxColumn3,
            this.PropIndex,
            this.Column3,
            this.Column4});
            this.selectedChannelsGrid.Font = null;
            this.selectedChannelsGrid.Name = "selectedChannelsGrid";
            this.selectedChannelsGrid.ReadOnly = true;
            this.selectedChannelsGrid.RowHeadersVisible = false;
            this.selectedChannelsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.selectedChannelsGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.selectedChannelsGrid_CellDoubleClick);
            this.selectedChannelsGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.selectedChannelsGrid_CellClick);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Font = null;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Name = "label9";
            // 
            // numericUpDownFontSize
            // 
            this.numericUpDownFontSize.AccessibleDescription = null;
            this.numericUpDownFontSize.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownFontSize, "numericUpDownFontSize");
            this.numericUpDownFontSize.Font = null;
            this.numericUpDownFontSize.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownFontSize.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDownFontSize.Name = "numericUpDownFontSize";
            this.numericUpDownFontSize.Value = new decimal(new int[] {
            11,
            0,
            0,
            0});
            // 
            // comboBoxSamplingPeriod
            // 
            this.comboBoxSamplingPeriod.AccessibleDescription = null;
            this.comboBoxSamplingPeriod.AccessibleName = null;
            resources.ApplyResources(this.comboBoxSamplingPeriod, "comboBoxSamplingPeriod");
            this.comboBoxSamplingPeriod.BackgroundImage = null;
            this.comboBoxSamplingPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSamplingPeriod.Font = null;
            this.comboBoxSamplingPeriod.FormattingEnabled = true;
            this.comboBoxSamplingPeriod.Items.AddRange(new object[] {
            resources.GetString("comboBoxSamplingPeriod.Items"),
            resources.GetString("comboBoxSamplingPeriod.Items1"),
            resources.GetString("comboBoxSamplingPeriod.Items2"),
            resources.GetString("comboBoxSamplingPeriod.Items3"),
            resources.GetString("comboBoxSamplingPeriod.Items4"),
            resources.GetString("comboBoxSamplingPeriod.Items5"),
            resources.GetString("comboBoxSamplingPeriod.Items6"),
            resources.GetString("comboBoxSamplingPeriod.Items7"),
            resources.GetString("comboBoxSamplingPeriod.Items8"),
            resources.GetString("comboBoxSamplingPeriod.Items9"),
            resources.GetString("comboBoxSamplingPeriod.Items10"),
            resources.GetString("comboBoxSamplingPeriod.Items11"),
            resources.GetString("comboBoxSamplingPeriod.Items12"),
            resources.GetString("comboBoxSamplingPeriod.Items13"),
            resources.GetString("comboBoxSamplingPeriod.Items14"),
            resources.GetString("comboBoxSamplingPeriod.Items15"),
            resources.GetString("comboBoxSamplingPeriod.Items16"),
            resources.GetString("comboBoxSamplingPeriod.Items17"),
            resources.GetString("comboBoxSamplingPeriod.Items18"),
            resources.GetString("comboBoxSamplingPeriod.Items19"),
            resources.GetString("comboBoxSamplingPeriod.Items20"),
            resources.GetString("comboBoxSamplingPeriod.Items21")});
            this.comboBoxSamplingPeriod.Name = "comboBoxSamplingPeriod";
            // 
            // label16
            // 
            this.label16.AccessibleDescription = null;
            this.label16.AccessibleName = null;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Font = null;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Name = "label16";
            // 
            // label14
            // 
            this.label14.AccessibleDescription = null;
            this.label14.AccessibleName = null;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Font = null;
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Name = "label14";
            // 
            // numericUpDownSliceCount
            // 
            this.numericUpDownSliceCount.AccessibleDescription = null;
            this.numericUpDownSliceCount.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownSliceCount, "numericUpDownSliceCount");
            this.numericUpDownSliceCount.Font = null;
            this.numericUpDownSliceCount.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownSliceCount.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownSliceCount.Name = "numericUpDownSliceCount";
            this.numericUpDownSliceCount.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // comboBoxTime
            // 
            this.comboBoxTime.AccessibleDescription = null;
            this.comboBoxTime.AccessibleName = null;
            resources.ApplyResources(this.comboBoxTime, "comboBoxTime");
            this.comboBoxTime.BackgroundImage = null;
            this.comboBoxTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTime.Font = null;
            this.comboBoxTime.FormattingEnabled = true;
            this.comboBoxTime.Items.AddRange(new object[] {
            resources.GetString("comboBoxTime.Items"),
            resources.GetString("comboBoxTime.Items1"),
            resources.GetString("comboBoxTime.Items2"),
            resources.GetString("comboBoxTime.Items3")});
            this.comboBoxTime.Name = "comboBoxTime";
            // 
            // comboBoxDate
            // 
            this.comboBoxDate.AccessibleDescription = null;
            this.comboBoxDate.AccessibleName = null;
            resources.ApplyResources(this.comboBoxDate, "comboBoxDate");
            this.comboBoxDate.BackgroundImage = null;
            this.comboBoxDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDate.Font = null;
            this.comboBoxDate.FormattingEnabled = true;
            this.comboBoxDate.Items.AddRange(new object[] {
            resources.GetString("comboBoxDate.Items"),
            resources.GetString("comboBoxDate.Items1"),
            resources.GetString("comboBoxDate.Items2"),
            resources.GetString("comboBoxDate.Items3"),
            resources.GetString("comboBoxDate.Items4"),
            resources.GetString("comboBoxDate.Items5"),
            resources.GetString("comboBoxDate.Items6"),
            resources.GetString("comboBoxDate.Items7"),
            resources.GetString("comboBoxDate.Items8"),
            resources.GetString("comboBoxDate.Items9"),
            resources.GetString("comboBoxDate.Items10")});
            this.comboBoxDate.Name = "comboBoxDate";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Name = "label6";
            // 
            // checkBoxVertical
            // 
            this.checkBoxVertical.AccessibleDescription = null;
            this.checkBoxVertical.AccessibleName = null;
            resources.ApplyResources(this.checkBoxVertical, "checkBoxVertical");
            this.checkBoxVertical.BackgroundImage = null;
            this.checkBoxVertical.Checked = true;
            this.checkBoxVertical.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVertical.Font = null;
            this.checkBoxVertical.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxVertical.Name = "checkBoxVertical";
            this.checkBoxVertical.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Name = "label8";
            // 
            // checkBoxHorizontal
            // 
            this.checkBoxHorizontal.AccessibleDescription = null;
            this.checkBoxHorizontal.AccessibleName = null;
            resources.ApplyResources(this.checkBoxHorizontal, "checkBoxHorizontal");
            this.checkBoxHorizontal.BackgroundImage = null;
            this.checkBoxHorizontal.Checked = true;
            this.checkBoxHorizontal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHorizontal.Font = null;
            this.checkBoxHorizontal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxHorizontal.Name = "checkBoxHorizontal";
            this.checkBoxHorizontal.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Font = null;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Name = "label11";
            // 
            // numericUpDownHorizontalSliceCount
            // 
            this.numericUpDownHorizontalSliceCount.AccessibleDescription = null;
            this.numericUpDownHorizontalSliceCount.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownHorizontalSliceCount, "numericUpDownHorizontalSliceCount");
            this.numericUpDownHorizontalSliceCount.Font = null;
            this.numericUpDownHorizontalSliceCount.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownHorizontalSliceCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownHorizontalSliceCount.Name = "numericUpDownHorizontalSliceCount";
            this.numericUpDownHorizontalSliceCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDownLineWidth
            // 
            this.numericUpDownLineWidth.AccessibleDescription = null;
            this.numericUpDownLineWidth.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownLineWidth, "numericUpDownLineWidth");
            this.numericUpDownLineWidth.Font = null;
            this.numericUpDownLineWidth.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownLineWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLineWidth.Name = "numericUpDownLineWidth";
            this.numericUpDownLineWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Font = null;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Name = "label12";
            // 
            // buttonChannelProperties
            // 
            this.buttonChannelProperties.AccessibleDescription = null;
            this.buttonChannelProperties.AccessibleName = null;
            resources.ApplyResources(this.buttonChannelProperties, "buttonChannelProperties");
            this.buttonChannelProperties.BackgroundImage = null;
            this.buttonChannelProperties.Font = null;
            this.buttonChannelProperties.Name = "buttonChannelProperties";
            this.buttonChannelProperties.UseVisualStyleBackColor = true;
            this.buttonChannelProperties.Click += new System.EventHandler(this.buttonChannelProperties_Click);
            // 
            // comboBoxTimeFormat
            // 
            this.comboBoxTimeFormat.AccessibleDescription = null;
            this.comboBoxTimeFormat.AccessibleName = null;
            resources.ApplyResources(this.comboBoxTimeFormat, "comboBoxTimeFormat");
            this.comboBoxTimeFormat.BackgroundImage = null;
            this.comboBoxTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeFormat.Font = null;
            this.comboBoxTimeFormat.FormattingEnabled = true;
            this.comboBoxTimeFormat.Items.AddRange(new object[] {
            resources.GetString("comboBoxTimeFormat.Items"),
            resources.GetString("comboBoxTimeFormat.Items1")});
            this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Font = null;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Name = "label10";
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Font = null;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Name = "label13";
            // 
            // textBoxDetails
            // 
            this.textBoxDetails.AccessibleDescription = null;
            this.textBoxDetails.AccessibleName = null;
            resources.ApplyResources(this.textBoxDetails, "textBoxDetails");
            this.textBoxDetails.BackgroundImage = null;
            this.textBoxDetails.Font = null;
            this.textBoxDetails.Name = "textBoxDetails";
            // 
            // label15
            // 
            this.label15.AccessibleDescription = null;
            this.label15.AccessibleName = null;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Font = null;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Name = "label15";
            // 
            // label17
            // 
            this.label17.AccessibleDescription = null;
            this.label17.AccessibleName = null;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Font = null;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Name = "label17";
            // 
            // label18
            // 
            this.label18.AccessibleDescription = null;
            this.label18.AccessibleName = null;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Font = null;
            this.label18.Name = "label18";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 81.21828F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.FillWeight = 118.7817F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PropIndex
            // 
            resources.ApplyResources(this.PropIndex, "PropIndex");
            this.PropIndex.Name = "PropIndex";
            this.PropIndex.ReadOnly = true;
            this.PropIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // colorComboGridColor
            // 
            this.colorComboGridColor.AccessibleDescription = null;
            this.colorComboGridColor.AccessibleName = null;
            resources.ApplyResources(this.colorComboGridColor, "colorComboGridColor");
            this.colorComboGridColor.BackgroundImage = null;
            this.colorComboGridColor.Extended = true;
            this.colorComboGridColor.Font = null;
            this.colorComboGridColor.Name = "colorComboGridColor";
            this.colorComboGridColor.SelectedColor = System.Drawing.Color.Black;
            // 
            // colorComboBackColor
            // 
            this.colorComboBackColor.AccessibleDescription = null;
            this.colorComboBackColor.AccessibleName = null;
            resources.ApplyResources(this.colorComboBackColor, "colorComboBackColor");
            this.colorComboBackColor.BackgroundImage = null;
            this.colorComboBackColor.Extended = true;
            this.colorComboBackColor.Font = null;
            this.colorComboBackColor.Name = "colorComboBackColor";
            this.colorComboBackColor.SelectedColor = System.Drawing.Color.White;
            // 
            // NewGraphFormatForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.label18);
            this.Controls.Add(this.textBoxDetails);
            this.Controls.Add(this.checkBoxVertical);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.colorComboGridColor);
            this.Controls.Add(this.buttonChannelProperties);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.checkBoxHorizontal);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.colorComboBackColor);
            this.Controls.Add(this.comboBoxDate);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.numericUpDownHorizontalSliceCount);
            this.Controls.Add(this.numericUpDownFontSize);
            this.Controls.Add(this.numericUpDownSliceCount);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.numericUpDownLineWidth);
            this.Controls.Add(this.comboBoxTime);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.comboBoxSamplingPeriod);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBoxTimeFormat);
            this.Controls.Add(this.selectedChannelsGrid);
            this.Controls.Add(this.comboBoxSamplingType);
            this.Controls.Add(this.channelGrid);
            this.Controls.Add(this.textBoxRaporAdi);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewGraphFormatForm";
            ((System.ComponentModel.ISupportInitialize)(this.channelGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedChannelsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSliceCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHorizontalSliceCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxRaporAdi;
        private System.Windows.Forms.DataGridView channelGrid;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxSamplingType;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.DataGridView selectedChannelsGrid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBoxSamplingPeriod;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDownSliceCount;
        private System.Windows.Forms.NumericUpDown numericUpDownLineWidth;
        private System.Windows.Forms.CheckBox checkBoxVertical;
        private System.Windows.Forms.CheckBox checkBoxHorizontal;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private DeviceInterface.UserFiles.ColorComboBox colorComboGridColor;
        private DeviceInterface.UserFiles.ColorComboBox colorComboBackColor;
        private System.Windows.Forms.NumericUpDown numericUpDownFontSize;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button buttonChannelProperties;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Column1;
        private NumericUpDown numericUpDownHorizontalSliceCount;
        private Label label2;
        private Label label8;
        private ComboBox comboBoxTimeFormat;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn PropIndex;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private Label label10;
        private Label label13;
        private TextBox textBoxDetails;
        private Label label15;
        private Label label17;
        private Label label18;
    }
}
