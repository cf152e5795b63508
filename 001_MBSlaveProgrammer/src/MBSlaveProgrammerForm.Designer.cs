namespace MBSlaveProgrammer
{
    partial class MBSlaveProgrammerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MBSlaveProgrammerForm));
            this.comboBoxPulseMetersTypes = new System.Windows.Forms.ComboBox();
            this.comboBoxSerialPorts = new System.Windows.Forms.ComboBox();
            this.labelRS485BaudRate = new System.Windows.Forms.Label();
            this.labelRS485StopBits = new System.Windows.Forms.Label();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
            this.labelRS485Parity = new System.Windows.Forms.Label();
            this.comboBoxParity = new System.Windows.Forms.ComboBox();
            this.buttonReadInfo = new System.Windows.Forms.Button();
            this.buttonProgram = new System.Windows.Forms.Button();
            this.labelSlaveId = new System.Windows.Forms.Label();
            this.numericUpDownSlaveId = new System.Windows.Forms.NumericUpDown();
            this.labelSerialPort = new System.Windows.Forms.Label();
            this.labelPulseMetersTypes = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.groupBoxFWInfo = new System.Windows.Forms.GroupBox();
            this.labelFWVersionValue = new System.Windows.Forms.Label();
            this.labelUIDValue = new System.Windows.Forms.Label();
            this.labelSIMTypeValue = new System.Windows.Forms.Label();
            this.labelFWVersion = new System.Windows.Forms.Label();
            this.labelUID = new System.Windows.Forms.Label();
            this.labelSIMType = new System.Windows.Forms.Label();
            this.groupBoxProgram = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxCounterPreset5 = new System.Windows.Forms.CheckBox();
            this.checkBoxCounterPreset4 = new System.Windows.Forms.CheckBox();
            this.checkBoxCounterPreset1 = new System.Windows.Forms.CheckBox();
            this.checkBoxCounterPreset3 = new System.Windows.Forms.CheckBox();
            this.textBoxCounterPreset5 = new System.Windows.Forms.TextBox();
            this.checkBoxCounterPreset2 = new System.Windows.Forms.CheckBox();
            this.checkBoxPulseLength6 = new System.Windows.Forms.CheckBox();
            this.labelDI2 = new System.Windows.Forms.Label();
            this.checkBoxPulseLength5 = new System.Windows.Forms.CheckBox();
            this.labelDI3 = new System.Windows.Forms.Label();
            this.labelDI4 = new System.Windows.Forms.Label();
            this.checkBoxPulseLength4 = new System.Windows.Forms.CheckBox();
            this.labelDI5 = new System.Windows.Forms.Label();
            this.checkBoxPulseLength3 = new System.Windows.Forms.CheckBox();
            this.checkBoxPulseLength2 = new System.Windows.Forms.CheckBox();
            this.labelDI6 = new System.Windows.Forms.Label();
            this.labelDI1 = new System.Windows.Forms.Label();
            this.labelWeightHeader = new System.Windows.Forms.Label();
            this.labelPulseLengthHeader = new System.Windows.Forms.Label();
            this.comboBoxUnit0 = new System.Windows.Forms.ComboBox();
            this.comboBoxUnit1 = new System.Windows.Forms.ComboBox();
            this.comboBoxUnit2 = new System.Windows.Forms.ComboBox();
            this.comboBoxUnit3 = new System.Windows.Forms.ComboBox();
            this.comboBoxUnit4 = new System.Windows.Forms.ComboBox();
            this.comboBoxUnit5 = new System.Windows.Forms.ComboBox();
            this.labelUnitHeader = new System.Windows.Forms.Label();
            this.checkBoxPulseLength1 = new System.Windows.Forms.CheckBox();
            this.textBoxPulseWeightW0 = new System.Windows.Forms.TextBox();
            this.textBoxPulseWeightW1 = new System.Windows.Forms.TextBox();
            this.textBoxPulseWeightW2 = new System.Windows.Forms.TextBox();
            this.textBoxPulseWeightW3 = new System.Windows.Forms.TextBox();
            this.textBoxPulseWeightW4 = new System.Windows.Forms.TextBox();
            this.textBoxPulseWeightW5 = new System.Windows.Forms.TextBox();
            this.textBoxCounterPreset0 = new System.Windows.Forms.TextBox();
            this.checkBoxCounterPreset0 = new System.Windows.Forms.CheckBox();
            this.textBoxCounterPreset1 = new System.Windows.Forms.TextBox();
            this.textBoxCounterPreset2 = new System.Windows.Forms.TextBox();
            this.textBoxCounterPreset3 = new System.Windows.Forms.TextBox();
            this.textBoxCounterPreset4 = new System.Windows.Forms.TextBox();
            this.labelCounterPresetHeader = new System.Windows.Forms.Label();
            this.labelCounterPresetSet = new System.Windows.Forms.Label();
            this.groupBoxRS485 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxPulseCounters = new System.Windows.Forms.GroupBox();
            this.comboBoxPulseWeightCalculationMode = new System.Windows.Forms.ComboBox();
            this.labelPulseWeightCalculationMode = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxAnalogMin1 = new System.Windows.Forms.TextBox();
            this.labelHeaderAnalog0 = new System.Windows.Forms.Label();
            this.labelHeaderAnalogMin = new System.Windows.Forms.Label();
            this.comboBoxAnalogUnit1 = new System.Windows.Forms.ComboBox();
            this.comboBoxAnalogUnit0 = new System.Windows.Forms.ComboBox();
            this.labelHeaderAnalogMax = new System.Windows.Forms.Label();
            this.labelHeaderAnalogUnit = new System.Windows.Forms.Label();
            this.labelHeaderAnalogDecimals = new System.Windows.Forms.Label();
            this.labelHeaderAnalog1 = new System.Windows.Forms.Label();
            this.textBoxAnalogMin0 = new System.Windows.Forms.TextBox();
            this.textBoxAnalogMax0 = new System.Windows.Forms.TextBox();
            this.textBoxAnalogMax1 = new System.Windows.Forms.TextBox();
            this.comboBoxAnalogDecimals0 = new System.Windows.Forms.ComboBox();
            this.comboBoxAnalogDecimals1 = new System.Windows.Forms.ComboBox();
            this.groupBoxAnalogInputSettings = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlaveId)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.groupBoxFWInfo.SuspendLayout();
            this.groupBoxProgram.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxRS485.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxPulseCounters.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBoxAnalogInputSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxPulseMetersTypes
            // 
            this.comboBoxPulseMetersTypes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxPulseMetersTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPulseMetersTypes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxPulseMetersTypes.FormattingEnabled = true;
            this.comboBoxPulseMetersTypes.Location = new System.Drawing.Point(112, 110);
            this.comboBoxPulseMetersTypes.Name = "comboBoxPulseMetersTypes";
            this.comboBoxPulseMetersTypes.Size = new System.Drawing.Size(141, 21);
            this.comboBoxPulseMetersTypes.TabIndex = 5;
            // 
            // comboBoxSerialPorts
            // 
            this.comboBoxSerialPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSerialPorts.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxSerialPorts.FormattingEnabled = true;
            this.comboBoxSerialPorts.Location = new System.Drawing.Point(134, 22);
            this.comboBoxSerialPorts.Name = "comboBoxSerialPorts";
            this.comboBoxSerialPorts.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSerialPorts.TabIndex = 45;
            this.comboBoxSerialPorts.DropDown += new System.EventHandler(this.comboBoxSerialPorts_DropDown);
            // 
            // labelRS485BaudRate
            // 
            this.labelRS485BaudRate.AutoSize = true;
            this.labelRS485BaudRate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelRS485BaudRate.Location = new System.Drawing.Point(3, 6);
            this.labelRS485BaudRate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelRS485BaudRate.Name = "labelRS485BaudRate";
            this.labelRS485BaudRate.Size = new System.Drawing.Size(61, 13);
            this.labelRS485BaudRate.TabIndex = 45;
            this.labelRS485BaudRate.Text = "Baud Rate:";
            // 
            // labelRS485StopBits
            // 
            this.labelRS485StopBits.AutoSize = true;
            this.labelRS485StopBits.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelRS485StopBits.Location = new System.Drawing.Point(3, 60);
            this.labelRS485StopBits.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelRS485StopBits.Name = "labelRS485StopBits";
            this.labelRS485StopBits.Size = new System.Drawing.Size(52, 13);
            this.labelRS485StopBits.TabIndex = 50;
            this.labelRS485StopBits.Text = "Stop Bits:";
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudRate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxBaudRate.FormattingEnabled = true;
            this.comboBoxBaudRate.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200",
            "38400"});
            this.comboBoxBaudRate.Location = new System.Drawing.Point(112, 3);
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size(141, 21);
            this.comboBoxBaudRate.TabIndex = 1;
            // 
            // comboBoxStopBits
            // 
            this.comboBoxStopBits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStopBits.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxStopBits.FormattingEnabled = true;
            this.comboBoxStopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBoxStopBits.Location = new System.Drawing.Point(112, 57);
            this.comboBoxStopBits.Name = "comboBoxStopBits";
            this.comboBoxStopBits.Size = new System.Drawing.Size(141, 21);
            this.comboBoxStopBits.TabIndex = 3;
            // 
            // labelRS485Parity
            // 
            this.labelRS485Parity.AutoSize = true;
            this.labelRS485Parity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelRS485Parity.Location = new System.Drawing.Point(3, 33);
            this.labelRS485Parity.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelRS485Parity.Name = "labelRS485Parity";
            this.labelRS485Parity.Size = new System.Drawing.Size(36, 13);
            this.labelRS485Parity.TabIndex = 47;
            this.labelRS485Parity.Text = "Parity:";
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxParity.FormattingEnabled = true;
            this.comboBoxParity.Items.AddRange(new object[] {
            "Odd",
            "Even",
            "None"});
            this.comboBoxParity.Location = new System.Drawing.Point(112, 30);
            this.comboBoxParity.Name = "comboBoxParity";
            this.comboBoxParity.Size = new System.Drawing.Size(141, 21);
            this.comboBoxParity.TabIndex = 2;
            // 
            // buttonReadInfo
            // 
            this.buttonReadInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonReadInfo.Location = new System.Drawing.Point(358, 20);
            this.buttonReadInfo.Name = "buttonReadInfo";
            this.buttonReadInfo.Size = new System.Drawing.Size(75, 23);
            this.buttonReadInfo.TabIndex = 47;
            this.buttonReadInfo.Text = "Read Info";
            this.buttonReadInfo.UseVisualStyleBackColor = true;
            this.buttonReadInfo.Click += new System.EventHandler(this.buttonReadInfo_Click);
            // 
            // buttonProgram
            // 
            this.buttonProgram.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonProgram.Location = new System.Drawing.Point(274, 20);
            this.buttonProgram.Name = "buttonProgram";
            this.buttonProgram.Size = new System.Drawing.Size(75, 23);
            this.buttonProgram.TabIndex = 46;
            this.buttonProgram.Text = "Program";
            this.buttonProgram.UseVisualStyleBackColor = true;
            this.buttonProgram.Click += new System.EventHandler(this.buttonProgram_Click);
            // 
            // labelSlaveId
            // 
            this.labelSlaveId.AutoSize = true;
            this.labelSlaveId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSlaveId.Location = new System.Drawing.Point(3, 87);
            this.labelSlaveId.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelSlaveId.Name = "labelSlaveId";
            this.labelSlaveId.Size = new System.Drawing.Size(49, 13);
            this.labelSlaveId.TabIndex = 54;
            this.labelSlaveId.Text = "Slave Id:";
            // 
            // numericUpDownSlaveId
            // 
            this.numericUpDownSlaveId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownSlaveId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.numericUpDownSlaveId.Location = new System.Drawing.Point(112, 84);
            this.numericUpDownSlaveId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownSlaveId.Name = "numericUpDownSlaveId";
            this.numericUpDownSlaveId.Size = new System.Drawing.Size(141, 20);
            this.numericUpDownSlaveId.TabIndex = 4;
            this.numericUpDownSlaveId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSlaveId.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownSlaveId_Validating);
            // 
            // labelSerialPort
            // 
            this.labelSerialPort.AutoSize = true;
            this.labelSerialPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSerialPort.Location = new System.Drawing.Point(16, 25);
            this.labelSerialPort.Name = "labelSerialPort";
            this.labelSerialPort.Size = new System.Drawing.Size(88, 13);
            this.labelSerialPort.TabIndex = 56;
            this.labelSerialPort.Text = "Virtual COM Port:";
            // 
            // labelPulseMetersTypes
            // 
            this.labelPulseMetersTypes.AutoSize = true;
            this.labelPulseMetersTypes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPulseMetersTypes.Location = new System.Drawing.Point(3, 113);
            this.labelPulseMetersTypes.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelPulseMetersTypes.Name = "labelPulseMetersTypes";
            this.labelPulseMetersTypes.Size = new System.Drawing.Size(103, 13);
            this.labelPulseMetersTypes.TabIndex = 57;
            this.labelPulseMetersTypes.Text = "Pulse Meters Types:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripProgressBar});
            this.statusStrip1.Location = new System.Drawing.Point(0, 668);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(557, 26);
            this.statusStrip1.TabIndex = 58;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.AutoSize = false;
            this.toolStripStatusLabel.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(250, 21);
            this.toolStripStatusLabel.Text = "Ready";
            this.toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Enabled = false;
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 20);
            this.toolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.toolStripProgressBar.Visible = false;
            // 
            // groupBoxFWInfo
            // 
            this.groupBoxFWInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFWInfo.Controls.Add(this.labelFWVersionValue);
            this.groupBoxFWInfo.Controls.Add(this.labelUIDValue);
            this.groupBoxFWInfo.Controls.Add(this.labelSIMTypeValue);
            this.groupBoxFWInfo.Controls.Add(this.labelFWVersion);
            this.groupBoxFWInfo.Controls.Add(this.labelUID);
            this.groupBoxFWInfo.Controls.Add(this.labelSIMType);
            this.groupBoxFWInfo.ForeColor = System.Drawing.Color.DarkBlue;
            this.groupBoxFWInfo.Location = new System.Drawing.Point(289, 99);
            this.groupBoxFWInfo.Name = "groupBoxFWInfo";
            this.groupBoxFWInfo.Size = new System.Drawing.Size(260, 102);
            this.groupBoxFWInfo.TabIndex = 59;
            this.groupBoxFWInfo.TabStop = false;
            this.groupBoxFWInfo.Text = "Firmware Information";
            // 
            // labelFWVersionValue
            // 
            this.labelFWVersionValue.AutoSize = true;
            this.labelFWVersionValue.Location = new System.Drawing.Point(90, 65);
            this.labelFWVersionValue.Name = "labelFWVersionValue";
            this.labelFWVersionValue.Size = new System.Drawing.Size(0, 13);
            this.labelFWVersionValue.TabIndex = 5;
            // 
            // labelUIDValue
            // 
            this.labelUIDValue.AutoSize = true;
            this.labelUIDValue.Location = new System.Drawing.Point(90, 45);
            this.labelUIDValue.Name = "labelUIDValue";
            this.labelUIDValue.Size = new System.Drawing.Size(0, 13);
            this.labelUIDValue.TabIndex = 4;
            // 
            // labelSIMTypeValue
            // 
            this.labelSIMTypeValue.AutoSize = true;
            this.labelSIMTypeValue.Location = new System.Drawing.Point(90, 25);
            this.labelSIMTypeValue.Name = "labelSIMTypeValue";
            this.labelSIMTypeValue.Size = new System.Drawing.Size(0, 13);
            this.labelSIMTypeValue.TabIndex = 3;
            // 
            // labelFWVersion
            // 
            this.labelFWVersion.AutoSize = true;
            this.labelFWVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFWVersion.Location = new System.Drawing.Point(15, 65);
            this.labelFWVersion.Name = "labelFWVersion";
            this.labelFWVersion.Size = new System.Drawing.Size(65, 13);
            this.labelFWVersion.TabIndex = 2;
            this.labelFWVersion.Text = "FW Version:";
            // 
            // labelUID
            // 
            this.labelUID.AutoSize = true;
            this.labelUID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelUID.Location = new System.Drawing.Point(15, 45);
            this.labelUID.Name = "labelUID";
            this.labelUID.Size = new System.Drawing.Size(29, 13);
            this.labelUID.TabIndex = 1;
            this.labelUID.Text = "UID:";
            // 
            // labelSIMType
            // 
            this.labelSIMType.AutoSize = true;
            this.labelSIMType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSIMType.Location = new System.Drawing.Point(15, 25);
            this.labelSIMType.Name = "labelSIMType";
            this.labelSIMType.Size = new System.Drawing.Size(56, 13);
            this.labelSIMType.TabIndex = 0;
            this.labelSIMType.Text = "SIM Type:";
            // 
            // groupBoxProgram
            // 
            this.groupBoxProgram.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxProgram.Controls.Add(this.buttonReadInfo);
            this.groupBoxProgram.Controls.Add(this.buttonProgram);
            this.groupBoxProgram.Controls.Add(this.labelSerialPort);
            this.groupBoxProgram.Controls.Add(this.comboBoxSerialPorts);
            this.groupBoxProgram.ForeColor = System.Drawing.Color.DarkBlue;
            this.groupBoxProgram.Location = new System.Drawing.Point(12, 605);
            this.groupBoxProgram.Name = "groupBoxProgram";
            this.groupBoxProgram.Size = new System.Drawing.Size(538, 62);
            this.groupBoxProgram.TabIndex = 60;
            this.groupBoxProgram.TabStop = false;
            this.groupBoxProgram.Text = "Program";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.checkBoxCounterPreset5, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxCounterPreset4, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxCounterPreset1, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxCounterPreset3, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCounterPreset5, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxCounterPreset2, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPulseLength6, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelDI2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPulseLength5, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelDI3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelDI4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPulseLength4, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelDI5, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPulseLength3, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPulseLength2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDI6, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelDI1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelWeightHeader, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelPulseLengthHeader, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxUnit0, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxUnit1, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxUnit2, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxUnit3, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxUnit4, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxUnit5, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelUnitHeader, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPulseLength1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPulseWeightW0, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPulseWeightW1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPulseWeightW2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPulseWeightW3, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPulseWeightW4, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPulseWeightW5, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCounterPreset0, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxCounterPreset0, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCounterPreset1, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCounterPreset2, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCounterPreset3, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCounterPreset4, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelCounterPresetHeader, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelCounterPresetSet, 5, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(520, 200);
            this.tableLayoutPanel1.TabIndex = 61;
            // 
            // checkBoxCounterPreset5
            // 
            this.checkBoxCounterPreset5.AutoSize = true;
            this.checkBoxCounterPreset5.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCounterPreset5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxCounterPreset5.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCounterPreset5.Location = new System.Drawing.Point(494, 173);
            this.checkBoxCounterPreset5.Name = "checkBoxCounterPreset5";
            this.checkBoxCounterPreset5.Size = new System.Drawing.Size(23, 24);
            this.checkBoxCounterPreset5.TabIndex = 35;
            this.checkBoxCounterPreset5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCounterPreset5.UseVisualStyleBackColor = true;
            // 
            // checkBoxCounterPreset4
            // 
            this.checkBoxCounterPreset4.AutoSize = true;
            this.checkBoxCounterPreset4.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCounterPreset4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxCounterPreset4.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCounterPreset4.Location = new System.Drawing.Point(494, 143);
            this.checkBoxCounterPreset4.Name = "checkBoxCounterPreset4";
            this.checkBoxCounterPreset4.Size = new System.Drawing.Size(23, 24);
            this.checkBoxCounterPreset4.TabIndex = 30;
            this.checkBoxCounterPreset4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCounterPreset4.UseVisualStyleBackColor = true;
            // 
            // checkBoxCounterPreset1
            // 
            this.checkBoxCounterPreset1.AutoSize = true;
            this.checkBoxCounterPreset1.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCounterPreset1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxCounterPreset1.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCounterPreset1.Location = new System.Drawing.Point(494, 53);
            this.checkBoxCounterPreset1.Name = "checkBoxCounterPreset1";
            this.checkBoxCounterPreset1.Size = new System.Drawing.Size(23, 24);
            this.checkBoxCounterPreset1.TabIndex = 15;
            this.checkBoxCounterPreset1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCounterPreset1.UseVisualStyleBackColor = true;
            // 
            // checkBoxCounterPreset3
            // 
            this.checkBoxCounterPreset3.AutoSize = true;
            this.checkBoxCounterPreset3.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCounterPreset3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxCounterPreset3.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCounterPreset3.Location = new System.Drawing.Point(494, 113);
            this.checkBoxCounterPreset3.Name = "checkBoxCounterPreset3";
            this.checkBoxCounterPreset3.Size = new System.Drawing.Size(23, 24);
            this.checkBoxCounterPreset3.TabIndex = 25;
            this.checkBoxCounterPreset3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCounterPreset3.UseVisualStyleBackColor = true;
            // 
            // textBoxCounterPreset5
            // 
            this.textBoxCounterPreset5.Location = new System.Drawing.Point(388, 173);
            this.textBoxCounterPreset5.Name = "textBoxCounterPreset5";
            this.textBoxCounterPreset5.Size = new System.Drawing.Size(100, 20);
            this.textBoxCounterPreset5.TabIndex = 34;
            this.textBoxCounterPreset5.Text = "0";
            this.textBoxCounterPreset5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCounterPreset5.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCounterPreset_Validating);
            // 
            // checkBoxCounterPreset2
            // 
            this.checkBoxCounterPreset2.AutoSize = true;
            this.checkBoxCounterPreset2.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCounterPreset2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxCounterPreset2.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCounterPreset2.Location = new System.Drawing.Point(494, 83);
            this.checkBoxCounterPreset2.Name = "checkBoxCounterPreset2";
            this.checkBoxCounterPreset2.Size = new System.Drawing.Size(23, 24);
            this.checkBoxCounterPreset2.TabIndex = 20;
            this.checkBoxCounterPreset2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCounterPreset2.UseVisualStyleBackColor = true;
            // 
            // checkBoxPulseLength6
            // 
            this.checkBoxPulseLength6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxPulseLength6.AutoSize = true;
            this.checkBoxPulseLength6.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxPulseLength6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxPulseLength6.Location = new System.Drawing.Point(184, 173);
            this.checkBoxPulseLength6.Name = "checkBoxPulseLength6";
            this.checkBoxPulseLength6.Size = new System.Drawing.Size(60, 24);
            this.checkBoxPulseLength6.TabIndex = 32;
            this.checkBoxPulseLength6.UseVisualStyleBackColor = true;
            // 
            // labelDI2
            // 
            this.labelDI2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDI2.AutoSize = true;
            this.labelDI2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDI2.Location = new System.Drawing.Point(3, 50);
            this.labelDI2.Name = "labelDI2";
            this.labelDI2.Size = new System.Drawing.Size(94, 30);
            this.labelDI2.TabIndex = 8;
            this.labelDI2.Text = "Digital Input 2";
            this.labelDI2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBoxPulseLength5
            // 
            this.checkBoxPulseLength5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxPulseLength5.AutoSize = true;
            this.checkBoxPulseLength5.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxPulseLength5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxPulseLength5.Location = new System.Drawing.Point(184, 143);
            this.checkBoxPulseLength5.Name = "checkBoxPulseLength5";
            this.checkBoxPulseLength5.Size = new System.Drawing.Size(60, 24);
            this.checkBoxPulseLength5.TabIndex = 27;
            this.checkBoxPulseLength5.UseVisualStyleBackColor = true;
            // 
            // labelDI3
            // 
            this.labelDI3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDI3.AutoSize = true;
            this.labelDI3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDI3.Location = new System.Drawing.Point(3, 80);
            this.labelDI3.Name = "labelDI3";
            this.labelDI3.Size = new System.Drawing.Size(94, 30);
            this.labelDI3.TabIndex = 19;
            this.labelDI3.Text = "Digital Input 3";
            this.labelDI3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDI4
            // 
            this.labelDI4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDI4.AutoSize = true;
            this.labelDI4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDI4.Location = new System.Drawing.Point(3, 110);
            this.labelDI4.Name = "labelDI4";
            this.labelDI4.Size = new System.Drawing.Size(94, 30);
            this.labelDI4.TabIndex = 18;
            this.labelDI4.Text = "Digital Input 4";
            this.labelDI4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBoxPulseLength4
            // 
            this.checkBoxPulseLength4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxPulseLength4.AutoSize = true;
            this.checkBoxPulseLength4.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxPulseLength4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxPulseLength4.Location = new System.Drawing.Point(184, 113);
            this.checkBoxPulseLength4.Name = "checkBoxPulseLength4";
            this.checkBoxPulseLength4.Size = new System.Drawing.Size(60, 24);
            this.checkBoxPulseLength4.TabIndex = 22;
            this.checkBoxPulseLength4.UseVisualStyleBackColor = true;
            // 
            // labelDI5
            // 
            this.labelDI5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDI5.AutoSize = true;
            this.labelDI5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDI5.Location = new System.Drawing.Point(3, 140);
            this.labelDI5.Name = "labelDI5";
            this.labelDI5.Size = new System.Drawing.Size(94, 30);
            this.labelDI5.TabIndex = 17;
            this.labelDI5.Text = "Digital Input 5";
            this.labelDI5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBoxPulseLength3
            // 
            this.checkBoxPulseLength3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxPulseLength3.AutoSize = true;
            this.checkBoxPulseLength3.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxPulseLength3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxPulseLength3.Location = new System.Drawing.Point(184, 83);
            this.checkBoxPulseLength3.Name = "checkBoxPulseLength3";
            this.checkBoxPulseLength3.Size = new System.Drawing.Size(60, 24);
            this.checkBoxPulseLength3.TabIndex = 17;
            this.checkBoxPulseLength3.UseVisualStyleBackColor = true;
            // 
            // checkBoxPulseLength2
            // 
            this.checkBoxPulseLength2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxPulseLength2.AutoSize = true;
            this.checkBoxPulseLength2.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxPulseLength2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxPulseLength2.Location = new System.Drawing.Point(184, 53);
            this.checkBoxPulseLength2.Name = "checkBoxPulseLength2";
            this.checkBoxPulseLength2.Size = new System.Drawing.Size(60, 24);
            this.checkBoxPulseLength2.TabIndex = 12;
            this.checkBoxPulseLength2.UseVisualStyleBackColor = true;
            // 
            // labelDI6
            // 
            this.labelDI6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDI6.AutoSize = true;
            this.labelDI6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDI6.Location = new System.Drawing.Point(3, 170);
            this.labelDI6.Name = "labelDI6";
            this.labelDI6.Size = new System.Drawing.Size(94, 30);
            this.labelDI6.TabIndex = 16;
            this.labelDI6.Text = "Digital Input 6";
            this.labelDI6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDI1
            // 
            this.labelDI1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDI1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDI1.Location = new System.Drawing.Point(3, 20);
            this.labelDI1.Name = "labelDI1";
            this.labelDI1.Size = new System.Drawing.Size(94, 30);
            this.labelDI1.TabIndex = 5;
            this.labelDI1.Text = "Digital Input 1";
            this.labelDI1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelWeightHeader
            // 
            this.labelWeightHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWeightHeader.AutoSize = true;
            this.labelWeightHeader.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelWeightHeader.Location = new System.Drawing.Point(103, 0);
            this.labelWeightHeader.Name = "labelWeightHeader";
            this.labelWeightHeader.Size = new System.Drawing.Size(75, 20);
            this.labelWeightHeader.TabIndex = 37;
            this.labelWeightHeader.Text = "Pulse Weight";
            this.labelWeightHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPulseLengthHeader
            // 
            this.labelPulseLengthHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPulseLengthHeader.AutoSize = true;
            this.labelPulseLengthHeader.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPulseLengthHeader.Location = new System.Drawing.Point(184, 0);
            this.labelPulseLengthHeader.Name = "labelPulseLengthHeader";
            this.labelPulseLengthHeader.Size = new System.Drawing.Size(60, 20);
            this.labelPulseLengthHeader.TabIndex = 38;
            this.labelPulseLengthHeader.Text = "Long Pulse";
            this.labelPulseLengthHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxUnit0
            // 
            this.comboBoxUnit0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxUnit0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxUnit0.FormattingEnabled = true;
            this.comboBoxUnit0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.comboBoxUnit0.Location = new System.Drawing.Point(250, 23);
            this.comboBoxUnit0.Name = "comboBoxUnit0";
            this.comboBoxUnit0.Size = new System.Drawing.Size(132, 21);
            this.comboBoxUnit0.TabIndex = 8;
            // 
            // comboBoxUnit1
            // 
            this.comboBoxUnit1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxUnit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxUnit1.FormattingEnabled = true;
            this.comboBoxUnit1.Location = new System.Drawing.Point(250, 53);
            this.comboBoxUnit1.Name = "comboBoxUnit1";
            this.comboBoxUnit1.Size = new System.Drawing.Size(132, 21);
            this.comboBoxUnit1.TabIndex = 13;
            // 
            // comboBoxUnit2
            // 
            this.comboBoxUnit2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxUnit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxUnit2.FormattingEnabled = true;
            this.comboBoxUnit2.Location = new System.Drawing.Point(250, 83);
            this.comboBoxUnit2.Name = "comboBoxUnit2";
            this.comboBoxUnit2.Size = new System.Drawing.Size(132, 21);
            this.comboBoxUnit2.TabIndex = 18;
            // 
            // comboBoxUnit3
            // 
            this.comboBoxUnit3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxUnit3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxUnit3.FormattingEnabled = true;
            this.comboBoxUnit3.Location = new System.Drawing.Point(250, 113);
            this.comboBoxUnit3.Name = "comboBoxUnit3";
            this.comboBoxUnit3.Size = new System.Drawing.Size(132, 21);
            this.comboBoxUnit3.TabIndex = 23;
            // 
            // comboBoxUnit4
            // 
            this.comboBoxUnit4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxUnit4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxUnit4.FormattingEnabled = true;
            this.comboBoxUnit4.Location = new System.Drawing.Point(250, 143);
            this.comboBoxUnit4.Name = "comboBoxUnit4";
            this.comboBoxUnit4.Size = new System.Drawing.Size(132, 21);
            this.comboBoxUnit4.TabIndex = 28;
            // 
            // comboBoxUnit5
            // 
            this.comboBoxUnit5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxUnit5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxUnit5.FormattingEnabled = true;
            this.comboBoxUnit5.Location = new System.Drawing.Point(250, 173);
            this.comboBoxUnit5.Name = "comboBoxUnit5";
            this.comboBoxUnit5.Size = new System.Drawing.Size(132, 21);
            this.comboBoxUnit5.TabIndex = 33;
            // 
            // labelUnitHeader
            // 
            this.labelUnitHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelUnitHeader.AutoSize = true;
            this.labelUnitHeader.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelUnitHeader.Location = new System.Drawing.Point(250, 0);
            this.labelUnitHeader.Name = "labelUnitHeader";
            this.labelUnitHeader.Size = new System.Drawing.Size(132, 20);
            this.labelUnitHeader.TabIndex = 45;
            this.labelUnitHeader.Text = "Unit";
            this.labelUnitHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBoxPulseLength1
            // 
            this.checkBoxPulseLength1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxPulseLength1.AutoSize = true;
            this.checkBoxPulseLength1.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxPulseLength1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxPulseLength1.Location = new System.Drawing.Point(184, 23);
            this.checkBoxPulseLength1.Name = "checkBoxPulseLength1";
            this.checkBoxPulseLength1.Size = new System.Drawing.Size(60, 24);
            this.checkBoxPulseLength1.TabIndex = 7;
            this.checkBoxPulseLength1.UseVisualStyleBackColor = true;
            // 
            // textBoxPulseWeightW0
            // 
            this.textBoxPulseWeightW0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxPulseWeightW0.Location = new System.Drawing.Point(103, 23);
            this.textBoxPulseWeightW0.Name = "textBoxPulseWeightW0";
            this.textBoxPulseWeightW0.Size = new System.Drawing.Size(75, 20);
            this.textBoxPulseWeightW0.TabIndex = 6;
            this.textBoxPulseWeightW0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPulseWeightW0.Validated += new System.EventHandler(this.textBoxPulseWeight_Validated);
            this.textBoxPulseWeightW0.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPulseWeight_Validating);
            // 
            // textBoxPulseWeightW1
            // 
            this.textBoxPulseWeightW1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxPulseWeightW1.Location = new System.Drawing.Point(103, 53);
            this.textBoxPulseWeightW1.Name = "textBoxPulseWeightW1";
            this.textBoxPulseWeightW1.Size = new System.Drawing.Size(75, 20);
            this.textBoxPulseWeightW1.TabIndex = 11;
            this.textBoxPulseWeightW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPulseWeightW1.Validated += new System.EventHandler(this.textBoxPulseWeight_Validated);
            this.textBoxPulseWeightW1.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPulseWeight_Validating);
            // 
            // textBoxPulseWeightW2
            // 
            this.textBoxPulseWeightW2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxPulseWeightW2.Location = new System.Drawing.Point(103, 83);
            this.textBoxPulseWeightW2.Name = "textBoxPulseWeightW2";
            this.textBoxPulseWeightW2.Size = new System.Drawing.Size(75, 20);
            this.textBoxPulseWeightW2.TabIndex = 16;
            this.textBoxPulseWeightW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPulseWeightW2.Validated += new System.EventHandler(this.textBoxPulseWeight_Validated);
            this.textBoxPulseWeightW2.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPulseWeight_Validating);
            // 
            // textBoxPulseWeightW3
            // 
            this.textBoxPulseWeightW3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxPulseWeightW3.Location = new System.Drawing.Point(103, 113);
            this.textBoxPulseWeightW3.Name = "textBoxPulseWeightW3";
            this.textBoxPulseWeightW3.Size = new System.Drawing.Size(75, 20);
            this.textBoxPulseWeightW3.TabIndex = 21;
            this.textBoxPulseWeightW3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPulseWeightW3.Validated += new System.EventHandler(this.textBoxPulseWeight_Validated);
            this.textBoxPulseWeightW3.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPulseWeight_Validating);
            // 
            // textBoxPulseWeightW4
            // 
            this.textBoxPulseWeightW4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxPulseWeightW4.Location = new System.Drawing.Point(103, 143);
            this.textBoxPulseWeightW4.Name = "textBoxPulseWeightW4";
            this.textBoxPulseWeightW4.Size = new System.Drawing.Size(75, 20);
            this.textBoxPulseWeightW4.TabIndex = 26;
            this.textBoxPulseWeightW4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPulseWeightW4.Validated += new System.EventHandler(this.textBoxPulseWeight_Validated);
            this.textBoxPulseWeightW4.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPulseWeight_Validating);
            // 
            // textBoxPulseWeightW5
            // 
            this.textBoxPulseWeightW5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxPulseWeightW5.Location = new System.Drawing.Point(103, 173);
            this.textBoxPulseWeightW5.Name = "textBoxPulseWeightW5";
            this.textBoxPulseWeightW5.Size = new System.Drawing.Size(75, 20);
            this.textBoxPulseWeightW5.TabIndex = 31;
            this.textBoxPulseWeightW5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPulseWeightW5.Validated += new System.EventHandler(this.textBoxPulseWeight_Validated);
            this.textBoxPulseWeightW5.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPulseWeight_Validating);
            // 
            // textBoxCounterPreset0
            // 
            this.textBoxCounterPreset0.Location = new System.Drawing.Point(388, 23);
            this.textBoxCounterPreset0.Name = "textBoxCounterPreset0";
            this.textBoxCounterPreset0.Size = new System.Drawing.Size(100, 20);
            this.textBoxCounterPreset0.TabIndex = 9;
            this.textBoxCounterPreset0.Text = "0";
            this.textBoxCounterPreset0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCounterPreset0.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCounterPreset_Validating);
            // 
            // checkBoxCounterPreset0
            // 
            this.checkBoxCounterPreset0.AutoSize = true;
            this.checkBoxCounterPreset0.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCounterPreset0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxCounterPreset0.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCounterPreset0.Location = new System.Drawing.Point(494, 23);
            this.checkBoxCounterPreset0.Name = "checkBoxCounterPreset0";
            this.checkBoxCounterPreset0.Size = new System.Drawing.Size(23, 24);
            this.checkBoxCounterPreset0.TabIndex = 10;
            this.checkBoxCounterPreset0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCounterPreset0.UseVisualStyleBackColor = true;
            // 
            // textBoxCounterPreset1
            // 
            this.textBoxCounterPreset1.Location = new System.Drawing.Point(388, 53);
            this.textBoxCounterPreset1.Name = "textBoxCounterPreset1";
            this.textBoxCounterPreset1.Size = new System.Drawing.Size(100, 20);
            this.textBoxCounterPreset1.TabIndex = 14;
            this.textBoxCounterPreset1.Text = "0";
            this.textBoxCounterPreset1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCounterPreset1.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCounterPreset_Validating);
            // 
            // textBoxCounterPreset2
            // 
            this.textBoxCounterPreset2.Location = new System.Drawing.Point(388, 83);
            this.textBoxCounterPreset2.Name = "textBoxCounterPreset2";
            this.textBoxCounterPreset2.Size = new System.Drawing.Size(100, 20);
            this.textBoxCounterPreset2.TabIndex = 19;
            this.textBoxCounterPreset2.Text = "0";
            this.textBoxCounterPreset2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCounterPreset2.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCounterPreset_Validating);
            // 
            // textBoxCounterPreset3
            // 
            this.textBoxCounterPreset3.Location = new System.Drawing.Point(388, 113);
            this.textBoxCounterPreset3.Name = "textBoxCounterPreset3";
            this.textBoxCounterPreset3.Size = new System.Drawing.Size(100, 20);
            this.textBoxCounterPreset3.TabIndex = 24;
            this.textBoxCounterPreset3.Text = "0";
            this.textBoxCounterPreset3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCounterPreset3.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCounterPreset_Validating);
            // 
            // textBoxCounterPreset4
            // 
            this.textBoxCounterPreset4.Location = new System.Drawing.Point(388, 143);
            this.textBoxCounterPreset4.Name = "textBoxCounterPreset4";
            this.textBoxCounterPreset4.Size = new System.Drawing.Size(100, 20);
            this.textBoxCounterPreset4.TabIndex = 29;
            this.textBoxCounterPreset4.Text = "0";
            this.textBoxCounterPreset4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCounterPreset4.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCounterPreset_Validating);
            // 
            // labelCounterPresetHeader
            // 
            this.labelCounterPresetHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCounterPresetHeader.AutoSize = true;
            this.labelCounterPresetHeader.ForeColor = System.Drawing.Color.Black;
            this.labelCounterPresetHeader.Location = new System.Drawing.Point(388, 0);
            this.labelCounterPresetHeader.Name = "labelCounterPresetHeader";
            this.labelCounterPresetHeader.Size = new System.Drawing.Size(100, 20);
            this.labelCounterPresetHeader.TabIndex = 68;
            this.labelCounterPresetHeader.Text = "Value";
            this.labelCounterPresetHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCounterPresetSet
            // 
            this.labelCounterPresetSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCounterPresetSet.AutoSize = true;
            this.labelCounterPresetSet.ForeColor = System.Drawing.Color.Black;
            this.labelCounterPresetSet.Location = new System.Drawing.Point(494, 0);
            this.labelCounterPresetSet.Name = "labelCounterPresetSet";
            this.labelCounterPresetSet.Size = new System.Drawing.Size(23, 20);
            this.labelCounterPresetSet.TabIndex = 69;
            this.labelCounterPresetSet.Text = "Set";
            this.labelCounterPresetSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxRS485
            // 
            this.groupBoxRS485.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRS485.AutoSize = true;
            this.groupBoxRS485.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxRS485.ForeColor = System.Drawing.Color.DarkBlue;
            this.groupBoxRS485.Location = new System.Drawing.Point(12, 11);
            this.groupBoxRS485.Name = "groupBoxRS485";
            this.groupBoxRS485.Size = new System.Drawing.Size(271, 190);
            this.groupBoxRS485.TabIndex = 62;
            this.groupBoxRS485.TabStop = false;
            this.groupBoxRS485.Text = "RS485";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.comboBoxBaudRate, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelSlaveId, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelPulseMetersTypes, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDownSlaveId, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxParity, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxStopBits, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelRS485StopBits, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelRS485Parity, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelRS485BaudRate, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxPulseMetersTypes, 1, 4);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 22);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(256, 152);
            this.tableLayoutPanel2.TabIndex = 58;
            // 
            // groupBoxPulseCounters
            // 
            this.groupBoxPulseCounters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPulseCounters.AutoSize = true;
            this.groupBoxPulseCounters.Controls.Add(this.comboBoxPulseWeightCalculationMode);
            this.groupBoxPulseCounters.Controls.Add(this.labelPulseWeightCalculationMode);
            this.groupBoxPulseCounters.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxPulseCounters.ForeColor = System.Drawing.Color.DarkBlue;
            this.groupBoxPulseCounters.Location = new System.Drawing.Point(12, 204);
            this.groupBoxPulseCounters.Name = "groupBoxPulseCounters";
            this.groupBoxPulseCounters.Size = new System.Drawing.Size(538, 276);
            this.groupBoxPulseCounters.TabIndex = 63;
            this.groupBoxPulseCounters.TabStop = false;
            this.groupBoxPulseCounters.Text = "Pulse Counters";
            // 
            // comboBoxPulseWeightCalculationMode
            // 
            this.comboBoxPulseWeightCalculationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPulseWeightCalculationMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxPulseWeightCalculationMode.FormattingEnabled = true;
            this.comboBoxPulseWeightCalculationMode.Location = new System.Drawing.Point(133, 233);
            this.comboBoxPulseWeightCalculationMode.Name = "comboBoxPulseWeightCalculationMode";
            this.comboBoxPulseWeightCalculationMode.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPulseWeightCalculationMode.TabIndex = 36;
            // 
            // labelPulseWeightCalculationMode
            // 
            this.labelPulseWeightCalculationMode.AutoSize = true;
            this.labelPulseWeightCalculationMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPulseWeightCalculationMode.Location = new System.Drawing.Point(15, 236);
            this.labelPulseWeightCalculationMode.Name = "labelPulseWeightCalculationMode";
            this.labelPulseWeightCalculationMode.Size = new System.Drawing.Size(91, 13);
            this.labelPulseWeightCalculationMode.TabIndex = 62;
            this.labelPulseWeightCalculationMode.Text = "Application mode:";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.textBoxAnalogMin1, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelHeaderAnalog0, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelHeaderAnalogMin, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxAnalogUnit1, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxAnalogUnit0, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelHeaderAnalogMax, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelHeaderAnalogUnit, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelHeaderAnalogDecimals, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelHeaderAnalog1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.textBoxAnalogMin0, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.textBoxAnalogMax0, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.textBoxAnalogMax1, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxAnalogDecimals0, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxAnalogDecimals1, 4, 2);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(1, 19);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(406, 80);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // textBoxAnalogMin1
            // 
            this.textBoxAnalogMin1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAnalogMin1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxAnalogMin1.Location = new System.Drawing.Point(95, 53);
            this.textBoxAnalogMin1.Name = "textBoxAnalogMin1";
            this.textBoxAnalogMin1.Size = new System.Drawing.Size(75, 20);
            this.textBoxAnalogMin1.TabIndex = 41;
            this.textBoxAnalogMin1.Text = "0";
            this.textBoxAnalogMin1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAnalogMin1.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxAnalogMin1_Validating);
            // 
            // labelHeaderAnalog0
            // 
            this.labelHeaderAnalog0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHeaderAnalog0.AutoSize = true;
            this.labelHeaderAnalog0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelHeaderAnalog0.Location = new System.Drawing.Point(3, 20);
            this.labelHeaderAnalog0.Name = "labelHeaderAnalog0";
            this.labelHeaderAnalog0.Size = new System.Drawing.Size(86, 30);
            this.labelHeaderAnalog0.TabIndex = 64;
            this.labelHeaderAnalog0.Text = "Analog Input AI0";
            this.labelHeaderAnalog0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHeaderAnalogMin
            // 
            this.labelHeaderAnalogMin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHeaderAnalogMin.AutoSize = true;
            this.labelHeaderAnalogMin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelHeaderAnalogMin.Location = new System.Drawing.Point(95, 0);
            this.labelHeaderAnalogMin.Name = "labelHeaderAnalogMin";
            this.labelHeaderAnalogMin.Size = new System.Drawing.Size(75, 20);
            this.labelHeaderAnalogMin.TabIndex = 0;
            this.labelHeaderAnalogMin.Text = "Min value";
            this.labelHeaderAnalogMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxAnalogUnit1
            // 
            this.comboBoxAnalogUnit1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxAnalogUnit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnalogUnit1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxAnalogUnit1.FormattingEnabled = true;
            this.comboBoxAnalogUnit1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.comboBoxAnalogUnit1.Items.AddRange(new object[] {
            "None",
            "C",
            "F",
            "%"});
            this.comboBoxAnalogUnit1.Location = new System.Drawing.Point(257, 54);
            this.comboBoxAnalogUnit1.Name = "comboBoxAnalogUnit1";
            this.comboBoxAnalogUnit1.Size = new System.Drawing.Size(70, 21);
            this.comboBoxAnalogUnit1.TabIndex = 43;
            // 
            // comboBoxAnalogUnit0
            // 
            this.comboBoxAnalogUnit0.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxAnalogUnit0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnalogUnit0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxAnalogUnit0.FormattingEnabled = true;
            this.comboBoxAnalogUnit0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.comboBoxAnalogUnit0.Items.AddRange(new object[] {
            "None",
            "C",
            "F",
            "%"});
            this.comboBoxAnalogUnit0.Location = new System.Drawing.Point(257, 24);
            this.comboBoxAnalogUnit0.Name = "comboBoxAnalogUnit0";
            this.comboBoxAnalogUnit0.Size = new System.Drawing.Size(70, 21);
            this.comboBoxAnalogUnit0.TabIndex = 39;
            // 
            // labelHeaderAnalogMax
            // 
            this.labelHeaderAnalogMax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHeaderAnalogMax.AutoSize = true;
            this.labelHeaderAnalogMax.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelHeaderAnalogMax.Location = new System.Drawing.Point(176, 0);
            this.labelHeaderAnalogMax.Name = "labelHeaderAnalogMax";
            this.labelHeaderAnalogMax.Size = new System.Drawing.Size(75, 20);
            this.labelHeaderAnalogMax.TabIndex = 1;
            this.labelHeaderAnalogMax.Text = "Max value";
            this.labelHeaderAnalogMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHeaderAnalogUnit
            // 
            this.labelHeaderAnalogUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHeaderAnalogUnit.AutoSize = true;
            this.labelHeaderAnalogUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelHeaderAnalogUnit.Location = new System.Drawing.Point(257, 0);
            this.labelHeaderAnalogUnit.Name = "labelHeaderAnalogUnit";
            this.labelHeaderAnalogUnit.Size = new System.Drawing.Size(70, 20);
            this.labelHeaderAnalogUnit.TabIndex = 2;
            this.labelHeaderAnalogUnit.Text = "Unit";
            this.labelHeaderAnalogUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHeaderAnalogDecimals
            // 
            this.labelHeaderAnalogDecimals.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHeaderAnalogDecimals.AutoSize = true;
            this.labelHeaderAnalogDecimals.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelHeaderAnalogDecimals.Location = new System.Drawing.Point(333, 0);
            this.labelHeaderAnalogDecimals.Name = "labelHeaderAnalogDecimals";
            this.labelHeaderAnalogDecimals.Size = new System.Drawing.Size(70, 20);
            this.labelHeaderAnalogDecimals.TabIndex = 3;
            this.labelHeaderAnalogDecimals.Text = "Decimals";
            this.labelHeaderAnalogDecimals.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHeaderAnalog1
            // 
            this.labelHeaderAnalog1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHeaderAnalog1.AutoSize = true;
            this.labelHeaderAnalog1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelHeaderAnalog1.Location = new System.Drawing.Point(3, 50);
            this.labelHeaderAnalog1.Name = "labelHeaderAnalog1";
            this.labelHeaderAnalog1.Size = new System.Drawing.Size(86, 30);
            this.labelHeaderAnalog1.TabIndex = 65;
            this.labelHeaderAnalog1.Text = "Analog Input AI1";
            this.labelHeaderAnalog1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxAnalogMin0
            // 
            this.textBoxAnalogMin0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAnalogMin0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxAnalogMin0.Location = new System.Drawing.Point(95, 23);
            this.textBoxAnalogMin0.Name = "textBoxAnalogMin0";
            this.textBoxAnalogMin0.Size = new System.Drawing.Size(75, 20);
            this.textBoxAnalogMin0.TabIndex = 37;
            this.textBoxAnalogMin0.Text = "0";
            this.textBoxAnalogMin0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAnalogMin0.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxAnalogMin0_Validating);
            // 
            // textBoxAnalogMax0
            // 
            this.textBoxAnalogMax0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAnalogMax0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxAnalogMax0.Location = new System.Drawing.Point(176, 23);
            this.textBoxAnalogMax0.Name = "textBoxAnalogMax0";
            this.textBoxAnalogMax0.Size = new System.Drawing.Size(75, 20);
            this.textBoxAnalogMax0.TabIndex = 38;
            this.textBoxAnalogMax0.Text = "10000";
            this.textBoxAnalogMax0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAnalogMax0.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxAnalogMax0_Validating);
            // 
            // textBoxAnalogMax1
            // 
            this.textBoxAnalogMax1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAnalogMax1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxAnalogMax1.Location = new System.Drawing.Point(176, 53);
            this.textBoxAnalogMax1.Name = "textBoxAnalogMax1";
            this.textBoxAnalogMax1.Size = new System.Drawing.Size(75, 20);
            this.textBoxAnalogMax1.TabIndex = 42;
            this.textBoxAnalogMax1.Text = "10000";
            this.textBoxAnalogMax1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAnalogMax1.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxAnalogMax1_Validating);
            // 
            // comboBoxAnalogDecimals0
            // 
            this.comboBoxAnalogDecimals0.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxAnalogDecimals0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnalogDecimals0.FormattingEnabled = true;
            this.comboBoxAnalogDecimals0.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.comboBoxAnalogDecimals0.Location = new System.Drawing.Point(333, 24);
            this.comboBoxAnalogDecimals0.Name = "comboBoxAnalogDecimals0";
            this.comboBoxAnalogDecimals0.Size = new System.Drawing.Size(70, 21);
            this.comboBoxAnalogDecimals0.TabIndex = 40;
            this.comboBoxAnalogDecimals0.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnalogDecimals0_SelectedIndexChanged);
            // 
            // comboBoxAnalogDecimals1
            // 
            this.comboBoxAnalogDecimals1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxAnalogDecimals1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnalogDecimals1.FormattingEnabled = true;
            this.comboBoxAnalogDecimals1.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.comboBoxAnalogDecimals1.Location = new System.Drawing.Point(333, 54);
            this.comboBoxAnalogDecimals1.Name = "comboBoxAnalogDecimals1";
            this.comboBoxAnalogDecimals1.Size = new System.Drawing.Size(70, 21);
            this.comboBoxAnalogDecimals1.TabIndex = 44;
            this.comboBoxAnalogDecimals1.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnalogDecimals1_SelectedIndexChanged);
            // 
            // groupBoxAnalogInputSettings
            // 
            this.groupBoxAnalogInputSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAnalogInputSettings.AutoSize = true;
            this.groupBoxAnalogInputSettings.Controls.Add(this.tableLayoutPanel3);
            this.groupBoxAnalogInputSettings.ForeColor = System.Drawing.Color.DarkBlue;
            this.groupBoxAnalogInputSettings.Location = new System.Drawing.Point(13, 483);
            this.groupBoxAnalogInputSettings.Name = "groupBoxAnalogInputSettings";
            this.groupBoxAnalogInputSettings.Size = new System.Drawing.Size(536, 120);
            this.groupBoxAnalogInputSettings.TabIndex = 64;
            this.groupBoxAnalogInputSettings.TabStop = false;
            this.groupBoxAnalogInputSettings.Text = "Analog Inputs Settings";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::MBSlaveProgrammer.Properties.Resources.Zallanex_Electric_Logo_40;
            this.pictureBox1.Location = new System.Drawing.Point(407, 33);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(136, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 51;
            this.pictureBox1.TabStop = false;
            // 
            // MBSlaveProgrammerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(557, 694);
            this.Controls.Add(this.groupBoxAnalogInputSettings);
            this.Controls.Add(this.groupBoxPulseCounters);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBoxRS485);
            this.Controls.Add(this.groupBoxProgram);
            this.Controls.Add(this.groupBoxFWInfo);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MBSlaveProgrammerForm";
            this.Text = "Modbus Slave Programmer";
            this.Load += new System.EventHandler(this.MBSlaveProgrammerForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MBSlaveProgrammerForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlaveId)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBoxFWInfo.ResumeLayout(false);
            this.groupBoxFWInfo.PerformLayout();
            this.groupBoxProgram.ResumeLayout(false);
            this.groupBoxProgram.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxRS485.ResumeLayout(false);
            this.groupBoxRS485.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBoxPulseCounters.ResumeLayout(false);
            this.groupBoxPulseCounters.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBoxAnalogInputSettings.ResumeLayout(false);
            this.groupBoxAnalogInputSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxPulseMetersTypes;
        private System.Windows.Forms.ComboBox comboBoxSerialPorts;
        private System.Windows.Forms.Label labelRS485BaudRate;
        private System.Windows.Forms.Label labelRS485StopBits;
        private System.Windows.Forms.ComboBox comboBoxBaudRate;
        private System.Windows.Forms.ComboBox comboBoxStopBits;
        private System.Windows.Forms.Label labelRS485Parity;
        private System.Windows.Forms.ComboBox comboBoxParity;
        private System.Windows.Forms.Button buttonReadInfo;
        private System.Windows.Forms.Button buttonProgram;
        private System.Windows.Forms.Label labelSlaveId;
        private System.Windows.Forms.NumericUpDown numericUpDownSlaveId;
        private System.Windows.Forms.Label labelSerialPort;
        private System.Windows.Forms.Label labelPulseMetersTypes;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.GroupBox groupBoxFWInfo;
        private System.Windows.Forms.Label labelSIMType;
        private System.Windows.Forms.Label labelFWVersion;
        private System.Windows.Forms.Label labelUID;
        private System.Windows.Forms.Label labelFWVersionValue;
        private System.Windows.Forms.Label labelUIDValue;
        private System.Windows.Forms.Label labelSIMTypeValue;
        private System.Windows.Forms.GroupBox groupBoxProgram;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox checkBoxPulseLength6;
        private System.Windows.Forms.Label labelDI2;
        private System.Windows.Forms.CheckBox checkBoxPulseLength5;
        private System.Windows.Forms.Label labelDI3;
        private System.Windows.Forms.Label labelDI4;
        private System.Windows.Forms.CheckBox checkBoxPulseLength4;
        private System.Windows.Forms.Label labelDI5;
        private System.Windows.Forms.CheckBox checkBoxPulseLength3;
        private System.Windows.Forms.CheckBox checkBoxPulseLength2;
        private System.Windows.Forms.Label labelDI6;
        private System.Windows.Forms.Label labelDI1;
        private System.Windows.Forms.Label labelWeightHeader;
        private System.Windows.Forms.Label labelPulseLengthHeader;
        private System.Windows.Forms.ComboBox comboBoxUnit0;
        private System.Windows.Forms.ComboBox comboBoxUnit1;
        private System.Windows.Forms.ComboBox comboBoxUnit2;
        private System.Windows.Forms.ComboBox comboBoxUnit3;
        private System.Windows.Forms.ComboBox comboBoxUnit4;
        private System.Windows.Forms.ComboBox comboBoxUnit5;
        private System.Windows.Forms.Label labelUnitHeader;
        private System.Windows.Forms.CheckBox checkBoxPulseLength1;
        private System.Windows.Forms.GroupBox groupBoxRS485;
        private System.Windows.Forms.GroupBox groupBoxPulseCounters;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBoxPulseWeightW0;
        private System.Windows.Forms.TextBox textBoxPulseWeightW1;
        private System.Windows.Forms.TextBox textBoxPulseWeightW2;
        private System.Windows.Forms.TextBox textBoxPulseWeightW3;
        private System.Windows.Forms.TextBox textBoxPulseWeightW4;
        private System.Windows.Forms.TextBox textBoxPulseWeightW5;
        private System.Windows.Forms.ComboBox comboBoxPulseWeightCalculationMode;
        private System.Windows.Forms.Label labelPulseWeightCalculationMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox textBoxCounterPreset0;
        private System.Windows.Forms.CheckBox checkBoxCounterPreset0;
        private System.Windows.Forms.CheckBox checkBoxCounterPreset5;
        private System.Windows.Forms.CheckBox checkBoxCounterPreset4;
        private System.Windows.Forms.CheckBox checkBoxCounterPreset1;
        private System.Windows.Forms.CheckBox checkBoxCounterPreset3;
        private System.Windows.Forms.TextBox textBoxCounterPreset5;
        private System.Windows.Forms.CheckBox checkBoxCounterPreset2;
        private System.Windows.Forms.TextBox textBoxCounterPreset1;
        private System.Windows.Forms.TextBox textBoxCounterPreset2;
        private System.Windows.Forms.TextBox textBoxCounterPreset3;
        private System.Windows.Forms.TextBox textBoxCounterPreset4;
        private System.Windows.Forms.Label labelCounterPresetHeader;
        private System.Windows.Forms.Label labelCounterPresetSet;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label labelHeaderAnalogMin;
        private System.Windows.Forms.Label labelHeaderAnalogMax;
        private System.Windows.Forms.Label labelHeaderAnalogUnit;
        private System.Windows.Forms.Label labelHeaderAnalogDecimals;
        private System.Windows.Forms.Label labelHeaderAnalog0;
        private System.Windows.Forms.Label labelHeaderAnalog1;
        private System.Windows.Forms.TextBox textBoxAnalogMin0;
        private System.Windows.Forms.TextBox textBoxAnalogMax0;
        private System.Windows.Forms.TextBox textBoxAnalogMin1;
        private System.Windows.Forms.TextBox textBoxAnalogMax1;
        private System.Windows.Forms.GroupBox groupBoxAnalogInputSettings;
        private System.Windows.Forms.ComboBox comboBoxAnalogUnit1;
        private System.Windows.Forms.ComboBox comboBoxAnalogUnit0;
        private System.Windows.Forms.ComboBox comboBoxAnalogDecimals0;
        private System.Windows.Forms.ComboBox comboBoxAnalogDecimals1;
    }
}
