/*
 * Runs a desktop form that reads and writes the settings of a Modbus slave node over a serial
 * port, as a chain of asynchronous steps tracked by the action field. Read Info and Program both
 * begin with a firmware query. idCallback then branches on node type, firmware version and action:
 * it either reads the stored configuration and then the analog settings back into the controls, or
 * sends the analog settings and then the main configuration. The node configuration object reports
 * each reply through callbacks, and the id, confirmation and read callbacks re-post themselves to
 * the UI thread with BeginInvoke. Validating handlers keep the text fields parseable, because
 * programNode and sendAnalogSettings parse them without catching errors, and the WM_CLOSE hook
 * silences those handlers while the window closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using FenreVia;

namespace MBSlaveProgrammer
{
    public partial class MBSlaveProgrammerForm : Form
    {
        /// <summary>
        /// Byte offsets into the reply buffers handed to readConfigCallback and
        /// readAnalogSettingsCallback; multi-byte fields are big-endian and start at the listed
        /// offset. Per-input fields sit back to back: PULSE_METERS_WEIGHT at 0x38 plus 6 × 3 bytes
        /// ends at 0x49, just before PULSE_WEIGHT_CALC_MODE at 0x4A, and MAX_PULSE_LENGTH at 0x4B
        /// plus 6 × 2 bytes ends at 0x56, just before PULSE_METER_UNITS at 0x57.
        /// </summary>
        public enum MessageField : byte
        {
            /// <summary>
            /// The ANALOG_* offsets are applied only to the buffer given to
            /// readAnalogSettingsCallback; each min and max is a two-byte signed value, so they
            /// step by two from 0x03 to 0x09, followed by one byte each for units and decimals.
            /// </summary>
            ANALOG_MIN_0 = 0x03,
            ANALOG_MIN_1 = 0x05,
            ANALOG_MAX_0 = 0x07,
            ANALOG_MAX_1 = 0x09,
            ANALOG_UNIT_0 = 0x0B,
            ANALOG_UNIT_1 = 0x0C,
            ANALOG_DECIMALS_0 = 0x0D,
            ANALOG_DECIMALS_1 = 0x0E,
            /// <summary>
            /// A zero slave id in the main reply marks an unconfigured node; readConfigCallback
            /// then forces the long-pulse defaults, and readAnalogSettingsCallback warns once the
            /// chain ends.
            /// </summary>
            SLAVE_ID = 0x0F,
            /// <summary>
            /// The three RS485 bytes are used directly as combo box indexes, in the same order as
            /// the codes programNode writes, so 3 selects 19200 and 1 selects Even.
            /// </summary>
            RS485_BAUDRATE = 0x33,
            RS485_PARITY = 0x34,
            RS485_STOP_BITS = 0x35,
            /// <summary>
            /// Two bytes, high byte first, holding the numeric meter type code.
            /// </summary>
            PULSE_METERS_TYPE = 0x36,
            PULSE_METERS_WEIGHT = 0x38,
            PULSE_WEIGHT_CALC_MODE = 0x4A,
            MAX_PULSE_LENGTH = 0x4B,
            PULSE_METER_UNITS = 0x57,
        }

        /// <summary>
        /// The step in progress, set before each request and read by the callbacks to decide what a
        /// reply means and what to send next.
        /// </summary>
        public enum Action : byte
        {
            NONE = 0x00,
            /// <summary>
            /// The main configuration write; Program sets it first and returns to it once an analog
            /// write is confirmed.
            /// </summary>
            CONFIGURE = 0x01,
            /// <summary>
            /// A transient Program step on firmware 1.2.0 or newer, used so that cnfCallback knows
            /// the confirmation belongs to the analog write.
            /// </summary>
            CONFIGURE_ANALOG_INPUTS = 0x02,
            READ_FW_INFO = 0x03,
            /// <summary>
            /// Read Info passes through READ_FW_INFO, READ_CONFIGURATION and
            /// READ_ANALOG_CONFIGURATION in that order, then back to NONE.
            /// </summary>
            READ_CONFIGURATION = 0x04,
            READ_ANALOG_CONFIGURATION = 0x05,
        }

        private FenreVia.Localization localization;
        /// <summary>
        /// Performs the serial exchanges and reports their results through the callbacks passed to
        /// it in initViews.
        /// </summary>
        private NodeConfig nodeConfig;
        /// <summary>
        /// Loaded from the node list file in initViews; idCallback uses it to turn the node type
        /// byte into display text.
        /// </summary>
        private NetworkConfig networkConfig;
        /// <summary>
        /// Type list loaded from a file named in Settings; its entries fill the meter-type combo
        /// box, and the number before the first space of an entry is what is written to and matched
        /// against the node.
        /// </summary>
        private Types pulseMetersTypes;
        /// <summary>
        /// Loaded the same way as the meter types; its entries fill all six unit combo boxes.
        /// </summary>
        private Types unitTypes;

        /// <summary>
        /// Set by WndProc when WM_CLOSE arrives and never reset, so the Validating handlers stop
        /// blocking focus changes for the rest of the form's life.
        /// </summary>
        private bool formClosing = false;
        private Action action = Action.NONE;
        /// <summary>
        /// Firmware version packed by idCallback from major, minor and patch bytes, compared
        /// against 0x010200 to decide whether analog and configuration transfers are supported.
        /// </summary>
        private int nodeVersion = 0;

        /// <summary>
        /// Filled by initViews from the product version; UpdateLanguage puts version into the
        /// window title.
        /// </summary>
        string version, build;

        /// <summary>
        /// Only builds the controls; everything else waits for the Load event, which has to run
        /// Settings.Init before initViews.
        /// </summary>
        public MBSlaveProgrammerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the control defaults, loads the node list and both type lists, and wires nodeConfig
        /// to this form's callbacks. It must run before UpdateLanguage, which overwrites by index
        /// combo items that this method adds.
        /// </summary>
        public void initViews()
        {
            string[] delimeters = new string[] { "." };
            string[] versionSplit = System.Windows.Forms.Application.ProductVersion.Split(delimeters, StringSplitOptions.RemoveEmptyEntries);

            version = versionSplit[0] + "." + versionSplit[1] + "." + versionSplit[2];
            build = versionSplit[3];

            // Weights are entered as units with three decimals; 1.000 is also the value an emptied
            // weight box resets to in textBoxPulseWeight_Validating.
            textBoxPulseWeightW0.Text = "1.000";
            textBoxPulseWeightW1.Text = "1.000";
            textBoxPulseWeightW2.Text = "1.000";
            textBoxPulseWeightW3.Text = "1.000";
            textBoxPulseWeightW4.Text = "1.000";
            textBoxPulseWeightW5.Text = "1.000";

            // These three indexes match the fallback codes in programNode's switch statements, so
            // a default form and an unmatched text encode the same settings.
            comboBoxBaudRate.SelectedIndex = 3; // 19200
            comboBoxParity.SelectedIndex = 1; // Even
            comboBoxStopBits.SelectedIndex = 0; // 1

            localization = new FenreVia.Localization();

            networkConfig = new NetworkConfig();
            networkConfig.Init();
            // The callbacks are passed by position: firmware info, write confirmation, timeout, a
            // fourth slot given null, configuration read and analog read.
            nodeConfig = new NodeConfig(idCallback, cnfCallback, timeoutCallback, null, readConfigCallback, readAnalogSettingsCallback);

            try
            {
                // Only a ConstraintException from reading the node list is handled here; it shows
                // a localized error and asks the application to exit.
                networkConfig.ReadNodes("XML/nodes.xml");
            }
            catch (ConstraintException)
            {
                MessageBox.Show(localization.Get("MsgErrorReadXML"));
                Application.Exit();
            }

            pulseMetersTypes = new Types(Settings.Get("PulseMetersTypesFile"));
            pulseMetersTypes.Read();

            // When the type file yields no entries, three built-in meter types are added so the
            // combo box has items for the SelectedIndex = 0 below.
            if (pulseMetersTypes.Count() == 0)
            {
                pulseMetersTypes.Add(1141, "EN40 Pulse Meters");
                pulseMetersTypes.Add(1142, "Gas Pulse Meters");
                pulseMetersTypes.Add(1143, "Water Meter");
            }
            
            string[] values = pulseMetersTypes.GetValues();
            foreach (string value in values)
            {
                comboBoxPulseMetersTypes.Items.Add(value);
            }
            comboBoxPulseMetersTypes.SelectedIndex = 0;            

            // The unit list has no fallback, so a unit file that yields no entries makes the
            // SelectedIndex = 0 assignments below throw.
            unitTypes = new Types(Settings.Get("UnitTypesFile"));
            unitTypes.Read();

            values = unitTypes.GetValues();

            // The same list fills all six unit boxes in the same order, so one index means the
            // same unit in each.
            foreach (string value in values)
            {
                comboBoxUnit0.Items.Add(value);
                comboBoxUnit1.Items.Add(value);
                comboBoxUnit2.Items.Add(value);
                comboBoxUnit3.Items.Add(value);
                comboBoxUnit4.Items.Add(value);
                comboBoxUnit5.Items.Add(value);
            }

            comboBoxUnit0.SelectedIndex = 0;
            comboBoxUnit1.SelectedIndex = 0;
            comboBoxUnit2.SelectedIndex = 0;
            comboBoxUnit3.SelectedIndex = 0;
            comboBoxUnit4.SelectedIndex = 0;
            comboBoxUnit5.SelectedIndex = 0;

            // Long pulse starts checked on every input, which programNode encodes as a zero
            // maximum pulse length.
            checkBoxPulseLength1.Checked = true;
            checkBoxPulseLength2.Checked = true;
            checkBoxPulseLength3.Checked = true;
            checkBoxPulseLength4.Checked = true;
            checkBoxPulseLength5.Checked = true;
            checkBoxPulseLength6.Checked = true;

            // The two mode items go in a fixed order because programNode writes SelectedIndex + 1
            // and readConfigCallback subtracts one: Weighted is sent as 1 and Direct as 2.
            comboBoxPulseWeightCalculationMode.Items.Clear();
            comboBoxPulseWeightCalculationMode.Items.Add(localization.Get("ComboBoxPulseWeightCalcModeWeighted"));
            comboBoxPulseWeightCalculationMode.Items.Add(localization.Get("ComboBoxPulseWeightCalcModeDirect"));
            comboBoxPulseWeightCalculationMode.SelectedItem = localization.Get("ComboBoxPulseWeightCalcModeWeighted");

            // Analog settings
            comboBoxAnalogUnit0.SelectedIndex = 0;
            // Setting the decimals indexes fires their SelectedIndexChanged handlers, which clamp
            // the designer texts 0 and 10000; with 0 decimals both already fit.
            comboBoxAnalogDecimals1.SelectedIndex = 0;
            comboBoxAnalogDecimals0.SelectedIndex = 0;
            comboBoxAnalogUnit1.SelectedIndex = 0;

            // Serial Port
            Utils.PopulateComboBoxSerialPorts(ref comboBoxSerialPorts, null);

            // Runs last so that every text, including the mode items just added, is replaced with
            // the current language.
            UpdateLanguage();
        }

        #region langsetting

        /// <summary>
        /// Replaces the visible texts with the current localization. Combo items are overwritten in
        /// place by index rather than rebuilt, so the current selections survive a language change.
        /// </summary>
        private void UpdateLanguage()
        {
            // The title carries only major, minor and patch; the build part is not shown.
            this.Text = localization.Get("MBSlaveProgrammerTitle") + " v." + version;

            buttonReadInfo.Text = localization.Get("ButtonReadInfo");
            buttonProgram.Text = localization.Get("ButtonProgramSIM");
            labelPulseLengthHeader.Text = localization.Get("LabelPulseLengthHeader");
            labelWeightHeader.Text = localization.Get("LabelPulseWeightHeader");
            labelUnitHeader.Text = localization.Get("LabelPulseUnitHeader");

            //Labels Digital inputs
            labelDI1.Text = localization.Get("LabelDI1") + ":";
            labelDI2.Text = localization.Get("LabelDI2") + ":";
            labelDI3.Text = localization.Get("LabelDI3") + ":";
            labelDI4.Text = localization.Get("LabelDI4") + ":";
            labelDI5.Text = localization.Get("LabelDI5") + ":";
            labelDI6.Text = localization.Get("LabelDI6") + ":";

            //Labels serial port settings
            labelRS485BaudRate.Text = localization.Get("LabelRS485BaudRate") + ":";
            labelRS485Parity.Text = localization.Get("LabelRS485Parity") + ":";
            labelRS485StopBits.Text = localization.Get("LabelRS485StopBits") + ":";
            labelPulseMetersTypes.Text = localization.Get("LabelPulseMetersTypes") + ":";
            labelSerialPort.Text = localization.Get("GroupUSBLabelComPort") + ":";
            labelSlaveId.Text = localization.Get("OptionsDefaultsLabelNodeSlaveId") + ":";

            //Labels sim information
            labelSIMType.Text = localization.Get("SIMInfoType") + ":";
            labelPulseWeightCalculationMode.Text = localization.Get("LabelPulseWeightCalculationMode") + ":";
            // Requires the two items added by initViews; writing by index keeps the selected mode
            // unchanged.
            comboBoxPulseWeightCalculationMode.Items[0] = localization.Get("ComboBoxPulseWeightCalcModeWeighted");
            comboBoxPulseWeightCalculationMode.Items[1] = localization.Get("ComboBoxPulseWeightCalcModeDirect");

            labelUID.Text = localization.Get("SIMInfoUID") + ":";
            labelFWVersion.Text = localization.Get("SIMInfoVersion") + ":";

            //Set title for Info, Program and RS485 boxes
            groupBoxFWInfo.Text = localization.Get("GroupBoxReadFirmwareInfoTitle");
            groupBoxProgram.Text = localization.Get("GroupBoxModbusSlaveProgramTitle");
            groupBoxRS485.Text = localization.Get("GroupBoxRS485Title");
            groupBoxPulseCounters.Text = localization.Get("GroupBoxPulseCountersTitle");
            labelCounterPresetHeader.Text= localization.Get("LabelCounterPresetHeader");
            labelCounterPresetSet.Text = localization.Get("LabelCounterPresetSet");

            //Analog settings
            groupBoxAnalogInputSettings.Text = localization.Get("GroupBoxAnalogSettingsTitle");
            labelHeaderAnalog0.Text = localization.Get("LabelAnalogInputAI0");
            labelHeaderAnalog1.Text = localization.Get("LabelAnalogInputAI1");
            labelHeaderAnalogUnit.Text = localization.Get("LabelAnalogUnit");
            labelHeaderAnalogDecimals.Text = localization.Get("LabelAnalogDecimals");
            labelHeaderAnalogMin.Text = localization.Get("LabelAnalogMin");
            labelHeaderAnalogMax.Text = localization.Get("LabelAnalogMax");
            toolStripStatusLabel.Text = localization.Get("StatusReady");
            // The analog unit items come from the designer in the order None, C, F, %, and their
            // index is what sendAnalogSettings sends, so only their text may change here.
            comboBoxAnalogUnit0.Items[0] = localization.Get("AnalogUnitNone");
            comboBoxAnalogUnit0.Items[1] = localization.Get("AnalogUnitC");
            comboBoxAnalogUnit0.Items[2] = localization.Get("AnalogUnitF");
            comboBoxAnalogUnit0.Items[3] = localization.Get("AnalogUnitPercent");
            
            comboBoxAnalogUnit1.Items[0] = localization.Get("AnalogUnitNone");
            comboBoxAnalogUnit1.Items[1] = localization.Get("AnalogUnitC");
            comboBoxAnalogUnit1.Items[2] = localization.Get("AnalogUnitF");
            comboBoxAnalogUnit1.Items[3] = localization.Get("AnalogUnitPercent");

            // Redraws the pulse-counter grid so the new header texts are shown.
            tableLayoutPanel1.Refresh();
        }

        #endregion

        #region ui events

        /// <summary>
        /// Starts the read chain; after the firmware reply, idCallback reads the configuration and
        /// then the analog settings on a supported node.
        /// </summary>
        private void buttonReadInfo_Click(object sender, EventArgs e)
        {
            action = Action.READ_FW_INFO;
            readFWInfo();
        }

        /// <summary>
        /// Handles the firmware information reply. Byte 3 is the node type, bytes 4 to 11 the UID,
        /// bytes 12 to 14 the firmware version and bytes 15 to 17 a second version shown in
        /// parentheses. Only type 5 goes on; the current action decides whether a write or a read
        /// follows.
        /// </summary>
        private void idCallback(byte[] nodeInformation)
        {
            if (InvokeRequired)
            {
                // Replies can arrive off the UI thread; this re-posts the same call to the UI
                // thread and returns, so the else branch runs only there.
                BeginInvoke(new MethodInvoker(delegate() { idCallback(nodeInformation); }));
            }
            else
            {
                // Big-endian assembly with byte 4 in the top eight bits: bytes 01 02 03 04 05 06
                // 07 08 give 0x0102030405060708, shown as sixteen hex digits.
                ulong uid = (((ulong)nodeInformation[4]) << 56) |
                            (((ulong)nodeInformation[5]) << 48) |
                            (((ulong)nodeInformation[6]) << 40) |
                            (((ulong)nodeInformation[7]) << 32) |
                            (((ulong)nodeInformation[8]) << 24) |
                            (((ulong)nodeInformation[9]) << 16) |
                            (((ulong)nodeInformation[10]) << 8) |
                            (((ulong)nodeInformation[11]) << 0);

                labelSIMTypeValue.Text = networkConfig.GetEndNodeTypeStringFromType(nodeInformation[3]);
                labelUIDValue.Text = "0x" + uid.ToString("X16");
                labelFWVersionValue.Text = nodeInformation[12] + "." + nodeInformation[13] + "." + nodeInformation[14];
                // Types 3 and 4 at firmware 1.0.0 or 1.0.1, and type 5 at 1.0.0 to 1.0.2, get a
                // fixed second version text; every other combination shows bytes 15 to 17.
                if (nodeInformation[12] == 1 && nodeInformation[13] == 0 &&
                    ((nodeInformation[3] == 3 && nodeInformation[14] <= 1) || //RUT955
                    (nodeInformation[3] == 4 && nodeInformation[14] <= 1) || //LTE router
                    (nodeInformation[3] == 5 && nodeInformation[14] <= 2))) //MB2280
                {
                    labelFWVersionValue.Text += " (" + "cB-2184_MSP 1.0.0" + ")";
                }
                else
                {
                    labelFWVersionValue.Text += " (" + "cB-2184_MSP " + nodeInformation[15] + "." + nodeInformation[16] + "." + nodeInformation[17] + ")";
                }

                // Hides the progress bar even though the form stays disabled while the chain
                // continues.
                toolStripProgressBar.Visible = false;
                toolStripStatusLabel.Text = localization.Get("StatusReadingFWInfoOK");

                // One byte each for major, minor and patch, so 1.2.0 gives 0x010200 and 1.1.10 stays
                // below it.
                nodeVersion = (nodeInformation[12] << 16) | (nodeInformation[13] << 8) | nodeInformation[14];

                // Any other node type gets an error dialog, the port is closed and the chain ends
                // here.
                if (nodeInformation[3] == 5) // MB2280_MSP
                {
                    if (action == Action.CONFIGURE)
                    {
                        // Firmware older than 1.2.0 skips the analog step after a warning, and
                        // only the main configuration is written.
                        if (nodeVersion >= 0x010200)
                        {
                            // Analog settings are written first; on success cnfCallback sees
                            // CONFIGURE_ANALOG_INPUTS, switches back to CONFIGURE and calls
                            // programNode.
                            action = Action.CONFIGURE_ANALOG_INPUTS;
                            sendAnalogSettings();
                        }
                        else
                        {
                            MsgBox msgDialog = new MsgBox();
                            msgDialog.SetText(localization.Get("MsgWarningAnalogInputsWrongVersion"));
                            msgDialog.ShowDialog();
                            // action is still CONFIGURE here, so cnfCallback ends the chain after
                            // this single write is confirmed.
                            programNode();
                        }
                    }
                    else
                    {
                        // Read Info path; on older firmware a warning is shown, the port is closed
                        // and no configuration is read.
                        if (nodeVersion >= 0x010200)
                        {
                            // Blocks the UI thread for 500 ms before the configuration read is
                            // started.
                            Thread.Sleep(500);
                            action = Action.READ_CONFIGURATION;
                            try
                            {
                                // A throw here closes the port and re-enables the form; a normal
                                // return leaves the form disabled until readConfigCallback,
                                // cnfCallback or the timeout runs.
                                nodeConfig.ReadConfig((String)comboBoxSerialPorts.SelectedItem);
                            }
                            catch
                            {
                                nodeConfig.ClosePort();
                                toolStripStatusLabel.Text = localization.Get("StatusReadConfigurationFailed");
                                enableGui(true);
                            }
                        }
                        else
                        {
                            MsgBox msgDialog = new MsgBox();
                            msgDialog.SetText(localization.Get("MsgWarningReadSettingsWrongVersion"));
                            msgDialog.ShowDialog();
                            nodeConfig.ClosePort();
                            enableGui(true);
                        }
                    }
                }
                else
                {
                    MsgBox msgDialog = new MsgBox();
                    msgDialog.SetText(localization.Get("MsgErrorSIM10MWrongDevice"));
                    msgDialog.ShowDialog();
                    nodeConfig.ClosePort();
                    enableGui(true);
                }
            }
        }

        /// <summary>
        /// Builds and sends the analog-input message from the analog controls. The texts are parsed
        /// with no catch, so this relies on the Validating handlers having kept them within short
        /// range; unit and decimals are sent as combo box indexes.
        /// </summary>
        private void sendAnalogSettings()
        {
            short analog0min = Int16.Parse(textBoxAnalogMin0.Text);
            short analog1min = Int16.Parse(textBoxAnalogMin1.Text);
            short analog0max = Int16.Parse(textBoxAnalogMax0.Text);
            short analog1max = Int16.Parse(textBoxAnalogMax1.Text);
            byte analog0unit = (byte)comboBoxAnalogUnit0.SelectedIndex;
            byte analog1unit = (byte)comboBoxAnalogUnit1.SelectedIndex;
            byte analog0decimals = (byte)comboBoxAnalogDecimals0.SelectedIndex;
            byte analog1decimals = (byte)comboBoxAnalogDecimals1.SelectedIndex;

            byte[] payload = nodeConfig.CreateAnalogConfigMessage(analog0min, analog1min, analog0max, analog1max, analog0unit, analog1unit, analog0decimals, analog1decimals);

            // A failed send ends the chain with the port closed, action reset and the form
            // re-enabled; success leaves the form disabled until cnfCallback or the timeout.
            bool success = nodeConfig.SendData(comboBoxSerialPorts.Text, payload);
            if (!success)
            {
                nodeConfig.ClosePort();
                action = Action.NONE;
                toolStripStatusLabel.Text = localization.Get("StatusComPortDoesNotExist");
                enableGui(true);
            }
        }

        /// <summary>
        /// Handles write confirmations and failure reports. A confirmed analog write moves on to
        /// the main write, and a confirmed main write ends the chain; on failure the status text
        /// depends on the step in progress, action returns to NONE and the form is re-enabled.
        /// </summary>
        private void cnfCallback(bool result, ulong uid)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate() { cnfCallback(result, uid); }));
            }
            else
            {
                if (result == true)
                {
                    // A confirmation that arrives during any other action changes nothing.
                    if (action == Action.CONFIGURE)
                    {
                        action = Action.NONE;
                        enableGui(true);
                        nodeConfig.ClosePort();
                        toolStripStatusLabel.Text = localization.Get("StatusProgrammingOk");
                    }
                    else if (action == Action.CONFIGURE_ANALOG_INPUTS)
                    {
                        // Reset to CONFIGURE before programNode so that the next confirmation
                        // takes the branch above and ends the chain.
                        action = Action.CONFIGURE;
                        toolStripStatusLabel.Text = localization.Get("StatusProgrammingAnalogOk");
                        programNode();
                    }
                }
                else
                {
                    if (action == Action.READ_FW_INFO)
                    {
                        toolStripStatusLabel.Text = localization.Get("StatusReadingFWInfoFailed");
                    }
                    else if (action == Action.CONFIGURE)
                    {
                        toolStripStatusLabel.Text = localization.Get("StatusProgrammingFailed");
                    }
                    else if (action == Action.READ_CONFIGURATION || action == Action.READ_ANALOG_CONFIGURATION)
                    {
                        toolStripStatusLabel.Text = localization.Get("StatusReadConfigurationFailed");
                    }

                    // Reset for every failure, including actions that have no dedicated status
                    // text.
                    action = Action.NONE;
                    enableGui(true);
                }
            }
        }

        /// <summary>
        /// Reports a timeout with the port name and re-enables the form; action is left as it was,
        /// and the next button click overwrites it.
        /// </summary>
        private void timeoutCallback()
        {
            toolStripStatusLabel.Text = localization.Get("MsgErrorProgramTimeout") + " " + comboBoxSerialPorts.Text;
            enableGui(true);
        }

        /// <summary>
        /// Loads the main configuration reply into the RS485, pulse and unit controls using the
        /// MessageField offsets, then requests the analog settings. The index assignments throw if
        /// a byte is beyond the item count, such as a baud byte above 4 or a parity byte above 2.
        /// </summary>
        private void readConfigCallback(byte[] config)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate() { readConfigCallback(config); }));
            }
            else
            {
                uint tmpWeight;
                ushort tmpMeterType;
                bool success = true;

                comboBoxBaudRate.SelectedIndex = config[(int)MessageField.RS485_BAUDRATE];
                comboBoxParity.SelectedIndex = config[(int)MessageField.RS485_PARITY];
                comboBoxStopBits.SelectedIndex = config[(int)MessageField.RS485_STOP_BITS];
                // A single byte always falls inside the designer's 0 to 255 range for this
                // control.
                numericUpDownSlaveId.Value = config[(byte)MessageField.SLAVE_ID];

                // type
                tmpMeterType = (ushort)(config[(byte)MessageField.PULSE_METERS_TYPE] << 8);
                tmpMeterType |= config[(byte)MessageField.PULSE_METERS_TYPE + 1];
                for (int i = 0; i < comboBoxPulseMetersTypes.Items.Count; i++)
                {
                    // An entry with no space makes IndexOf return -1, and Substring then throws.
                    String itemValue = comboBoxPulseMetersTypes.Items[i].ToString().Substring(0, comboBoxPulseMetersTypes.Items[i].ToString().IndexOf(" "));
                    if (itemValue.Equals(tmpMeterType.ToString("d5")))
                    {
                        comboBoxPulseMetersTypes.SelectedIndex = i;
                    }
                }

                // weight
                tmpWeight = (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT] << 16;
                tmpWeight |= (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 1] << 8;
                tmpWeight |= (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 2] << 0;
                textBoxPulseWeightW0.Text = String.Format(CultureInfo.InvariantCulture.NumberFormat, "{0:f3}", (float)tmpWeight / 1000);

                // weight
                tmpWeight = (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 3] << 16;
                tmpWeight |= (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 4] << 8;
                tmpWeight |= (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 5] << 0;
                textBoxPulseWeightW1.Text = String.Format(CultureInfo.InvariantCulture.NumberFormat, "{0:f3}", (float)tmpWeight / 1000);

                // weight
                tmpWeight = (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 6] << 16;
                tmpWeight |= (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 7] << 8;
                tmpWeight |= (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 8] << 0;
                textBoxPulseWeightW2.Text = String.Format(CultureInfo.InvariantCulture.NumberFormat, "{0:f3}", (float)tmpWeight / 1000);

                // weight
                tmpWeight = (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 9] << 16;
                tmpWeight |= (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 10] << 8;
                tmpWeight |= (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 11] << 0;
                textBoxPulseWeightW3.Text = String.Format(CultureInfo.InvariantCulture.NumberFormat, "{0:f3}", (float)tmpWeight / 1000);

                // weight
                tmpWeight = (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 12] << 16;
                tmpWeight |= (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 13] << 8;
                tmpWeight |= (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 14] << 0;
                textBoxPulseWeightW4.Text = String.Format(CultureInfo.InvariantCulture.NumberFormat, "{0:f3}", (float)tmpWeight / 1000);

                // weight
                tmpWeight = (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 15] << 16;
                tmpWeight |= (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 16] << 8;
                tmpWeight |= (uint)config[(byte)MessageField.PULSE_METERS_WEIGHT + 17] << 0;
                textBoxPulseWeightW5.Text = String.Format(CultureInfo.InvariantCulture.NumberFormat, "{0:f3}", (float)tmpWeight / 1000);

                // The mode byte is one-based, so 1 selects index 0; a zero byte gives -1 and
                // clears the selection.
                comboBoxPulseWeightCalculationMode.SelectedIndex = config[(byte)MessageField.PULSE_WEIGHT_CALC_MODE] - 1;

                // tmpMeterType is reused for the six maximum pulse lengths: zero means long pulse
                // and checks the box, any other value clears it.
                tmpMeterType = (ushort)(config[(byte)MessageField.MAX_PULSE_LENGTH] << 8);
                tmpMeterType |= config[(byte)MessageField.MAX_PULSE_LENGTH + 1];
                checkBoxPulseLength1.Checked = tmpMeterType == 0 ? true : false;

                tmpMeterType = (ushort)(config[(byte)MessageField.MAX_PULSE_LENGTH + 2] << 8);
                tmpMeterType |= config[(byte)MessageField.MAX_PULSE_LENGTH + 3];
                checkBoxPulseLength2.Checked = tmpMeterType == 0 ? true : false;

                tmpMeterType = (ushort)(config[(byte)MessageField.MAX_PULSE_LENGTH + 4] << 8);
                tmpMeterType |= config[(byte)MessageField.MAX_PULSE_LENGTH + 5];
                checkBoxPulseLength3.Checked = tmpMeterType == 0 ? true : false;

                tmpMeterType = (ushort)(config[(byte)MessageField.MAX_PULSE_LENGTH + 6] << 8);
                tmpMeterType |= config[(byte)MessageField.MAX_PULSE_LENGTH + 7];
                checkBoxPulseLength4.Checked = tmpMeterType == 0 ? true : false;

                tmpMeterType = (ushort)(config[(byte)MessageField.MAX_PULSE_LENGTH + 8] << 8);
                tmpMeterType |= config[(byte)MessageField.MAX_PULSE_LENGTH + 9];
                checkBoxPulseLength5.Checked = tmpMeterType == 0 ? true : false;

                tmpMeterType = (ushort)(config[(byte)MessageField.MAX_PULSE_LENGTH + 10] << 8);
                tmpMeterType |= config[(byte)MessageField.MAX_PULSE_LENGTH + 11];
                checkBoxPulseLength6.Checked = tmpMeterType == 0 ? true : false;

                // If slave Id is not yet configured
                if (config[(byte)MessageField.SLAVE_ID] == 0)
                {
                    // Overrides the six lengths just read, so an unconfigured node shows the same
                    // all-checked default that initViews sets.
                    checkBoxPulseLength1.Checked = true;
                    checkBoxPulseLength2.Checked = true;
                    checkBoxPulseLength3.Checked = true;
                    checkBoxPulseLength4.Checked = true;
                    checkBoxPulseLength5.Checked = true;
                    checkBoxPulseLength6.Checked = true;
                }

                // units
                tmpMeterType = (ushort)(config[(byte)MessageField.PULSE_METER_UNITS + 0] << 8);
                // Each unit code is two big-endian bytes per input, compared after padding to five
                // digits with the leading text of each unit entry.
                tmpMeterType |= config[(byte)MessageField.PULSE_METER_UNITS + 1];
                for (int i = 0; i < comboBoxUnit0.Items.Count; i++)
                {
                    String itemValue = comboBoxUnit0.Items[i].ToString().Substring(0, comboBoxUnit0.Text.IndexOf(" "));
                    if (itemValue.Equals(tmpMeterType.ToString("d5")))
                    {
                        comboBoxUnit0.SelectedIndex = i;
                    }
                }

                tmpMeterType = (ushort)(config[(byte)MessageField.PULSE_METER_UNITS + 2] << 8);
                tmpMeterType |= config[(byte)MessageField.PULSE_METER_UNITS + 3];
                for (int i = 0; i < comboBoxUnit1.Items.Count; i++)
                {
                    String itemValue = comboBoxUnit1.Items[i].ToString().Substring(0, comboBoxUnit1.Text.IndexOf(" "));
                    if (itemValue.Equals(tmpMeterType.ToString("d5")))
                    {
                        comboBoxUnit1.SelectedIndex = i;
                    }
                }

                tmpMeterType = (ushort)(config[(byte)MessageField.PULSE_METER_UNITS + 4] << 8);
                tmpMeterType |= config[(byte)MessageField.PULSE_METER_UNITS + 5];
                for (int i = 0; i < comboBoxUnit2.Items.Count; i++)
                {
                    String itemValue = comboBoxUnit2.Items[i].ToString().Substring(0, comboBoxUnit2.Text.IndexOf(" "));
                    if (itemValue.Equals(tmpMeterType.ToString("d5")))
                    {
                        comboBoxUnit2.SelectedIndex = i;
                    }
                }

                tmpMeterType = (ushort)(config[(byte)MessageField.PULSE_METER_UNITS + 6] << 8);
                tmpMeterType |= config[(byte)MessageField.PULSE_METER_UNITS + 7];
                for (int i = 0; i < comboBoxUnit3.Items.Count; i++)
                {
                    String itemValue = comboBoxUnit3.Items[i].ToString().Substring(0, comboBoxUnit3.Text.IndexOf(" "));
                    if (itemValue.Equals(tmpMeterType.ToString("d5")))
                    {
                        comboBoxUnit3.SelectedIndex = i;
                    }
                }

                tmpMeterType = (ushort)(config[(byte)MessageField.PULSE_METER_UNITS + 8] << 8);
                tmpMeterType |= config[(byte)MessageField.PULSE_METER_UNITS + 9];
                for (int i = 0; i < comboBoxUnit4.Items.Count; i++)
                {
                    String itemValue = comboBoxUnit4.Items[i].ToString().Substring(0, comboBoxUnit4.Text.IndexOf(" "));
                    if (itemValue.Equals(tmpMeterType.ToString("d5")))
                    {
                        comboBoxUnit4.SelectedIndex = i;
                    }
                }

                tmpMeterType = (ushort)(config[(byte)MessageField.PULSE_METER_UNITS + 10] << 8);
                tmpMeterType |= config[(byte)MessageField.PULSE_METER_UNITS + 11];
                for (int i = 0; i < comboBoxUnit5.Items.Count; i++)
                {
                    String itemValue = comboBoxUnit5.Items[i].ToString().Substring(0, comboBoxUnit5.Text.IndexOf(" "));
                    if (itemValue.Equals(tmpMeterType.ToString("d5")))
                    {
                        comboBoxUnit5.SelectedIndex = i;
                    }
                }

                toolStripStatusLabel.Text = localization.Get("StatusReadingConfigurationOK");

                // read nw settings
                Thread.Sleep(200);
                // Set before the request so that a failure reported to cnfCallback shows the
                // configuration-read failure text.
                action = Action.READ_ANALOG_CONFIGURATION;
                try
                {
                    // Uses the same selected port as the earlier steps of the chain.
                    success = nodeConfig.ReadAnalogSettings((String)comboBoxSerialPorts.SelectedItem);
                }
                catch
                {
                    nodeConfig.ClosePort();
                    success = false;
                }
                // A false return or a throw ends the chain here; on success the form stays
                // disabled until readAnalogSettingsCallback runs.
                if (!success)
                {
                    toolStripStatusLabel.Text = localization.Get("StatusCouldNotOpenComPort");
                    action = Action.NONE;
                    enableGui(true);
                }
            }
        }

        /// <summary>
        /// Loads the analog reply into the analog controls, then ends the read chain by resetting
        /// action and re-enabling the form. If the slave id loaded earlier in the chain is 0, the
        /// field is marked red and focused, and a warning is shown.
        /// </summary>
        private void readAnalogSettingsCallback(byte[] config)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate() { readAnalogSettingsCallback(config); }));
            }
            else
            {
                // Each value is a big-endian signed 16-bit number; the shifted high byte cast to
                // short keeps the sign, so bytes FF 38 give -256 | 0x38 = -200.
                short analog0min = (short)(config[(byte)MessageField.ANALOG_MIN_0] << 8);
                analog0min |= config[(byte)MessageField.ANALOG_MIN_0 + 1];
                textBoxAnalogMin0.Text = analog0min.ToString();

                short analog1min = (short)(config[(byte)MessageField.ANALOG_MIN_1] << 8);
                analog1min |= config[(byte)MessageField.ANALOG_MIN_1 + 1];
                textBoxAnalogMin1.Text = analog1min.ToString();

                short analog0max = (short)(config[(byte)MessageField.ANALOG_MAX_0] << 8);
                analog0max |= config[(byte)MessageField.ANALOG_MAX_0 + 1];
                textBoxAnalogMax0.Text = analog0max.ToString();

                short analog1max = (short)(config[(byte)MessageField.ANALOG_MAX_1] << 8);
                analog1max |= config[(byte)MessageField.ANALOG_MAX_1 + 1];
                textBoxAnalogMax1.Text = analog1max.ToString();

                // Units and decimals are set after the texts, so when a decimals index changes its
                // handler clamps the values just read into that decimal count's range.
                comboBoxAnalogUnit0.SelectedIndex = config[(byte)MessageField.ANALOG_UNIT_0];
                comboBoxAnalogUnit1.SelectedIndex = config[(byte)MessageField.ANALOG_UNIT_1];
                comboBoxAnalogDecimals0.SelectedIndex = config[(byte)MessageField.ANALOG_DECIMALS_0];
                comboBoxAnalogDecimals1.SelectedIndex = config[(byte)MessageField.ANALOG_DECIMALS_1];

                toolStripStatusLabel.Text = localization.Get("StatusReadingConfigurationOK");

                if (numericUpDownSlaveId.Value == 0)
                {
                    numericUpDownSlaveId.BackColor = Color.Red;
                    numericUpDownSlaveId.Focus();
                    MsgBox Dialog = new MsgBox();
                    Dialog.SetText(localization.Get("MsgWarningReadFromUnconfiguredNode"));
                    Dialog.ShowDialog();
                }

                // This is the normal end of the Read Info chain.
                action = Action.NONE;
                enableGui(true);
            }
        }

        /// <summary>
        /// Switches both buttons and the editing controls together so nothing can be changed while
        /// a request is outstanding; while disabled the progress bar is visible as a marquee.
        /// </summary>
        private void enableGui(Boolean enable)
        {
            buttonReadInfo.Enabled = enable;
            buttonProgram.Enabled = enable;

            comboBoxBaudRate.Enabled = enable;
            comboBoxParity.Enabled = enable;
            comboBoxPulseMetersTypes.Enabled = enable;
            comboBoxSerialPorts.Enabled = enable;
            comboBoxStopBits.Enabled = enable;

            textBoxPulseWeightW0.Enabled = enable;
            textBoxPulseWeightW1.Enabled = enable;
            textBoxPulseWeightW2.Enabled = enable;
            textBoxPulseWeightW3.Enabled = enable;
            textBoxPulseWeightW4.Enabled = enable;
            textBoxPulseWeightW5.Enabled = enable;

            textBoxCounterPreset0.Enabled = enable;
            textBoxCounterPreset1.Enabled = enable;
            textBoxCounterPreset2.Enabled = enable;
            textBoxCounterPreset3.Enabled = enable;
            textBoxCounterPreset4.Enabled = enable;
            textBoxCounterPreset5.Enabled = enable;

            comboBoxUnit0.Enabled = enable;
            comboBoxUnit1.Enabled = enable;
            comboBoxUnit2.Enabled = enable;
            comboBoxUnit3.Enabled = enable;
            comboBoxUnit4.Enabled = enable;
            comboBoxUnit5.Enabled = enable;

            checkBoxPulseLength1.Enabled = enable;
            checkBoxPulseLength2.Enabled = enable;
            checkBoxPulseLength3.Enabled = enable;
            checkBoxPulseLength4.Enabled = enable;
            checkBoxPulseLength5.Enabled = enable;
            checkBoxPulseLength6.Enabled = enable;

            checkBoxCounterPreset0.Enabled = enable;
            checkBoxCounterPreset1.Enabled = enable;
            checkBoxCounterPreset2.Enabled = enable;
            checkBoxCounterPreset3.Enabled = enable;
            checkBoxCounterPreset4.Enabled = enable;
            checkBoxCounterPreset5.Enabled = enable;

            comboBoxAnalogUnit0.Enabled = enable;
            comboBoxAnalogUnit1.Enabled = enable;
            comboBoxAnalogDecimals0.Enabled = enable;
            comboBoxAnalogDecimals1.Enabled = enable;
            textBoxAnalogMax0.Enabled = enable;
            textBoxAnalogMax1.Enabled = enable;
            textBoxAnalogMin0.Enabled = enable;
            textBoxAnalogMin1.Enabled = enable;
            comboBoxPulseWeightCalculationMode.Enabled = enable;
            numericUpDownSlaveId.Enabled = enable;

            toolStripProgressBar.Visible = !enable;

            if (enable)
            {
                toolStripProgressBar.Style = ProgressBarStyle.Continuous;
            }
            else
            {
                toolStripProgressBar.Style = ProgressBarStyle.Marquee;
            }

            // Repaints the form so the changed enabled states are drawn.
            Invalidate();
        }

        /// <summary>
        /// A write starts with a firmware query, so idCallback checks the node type and version
        /// before anything is sent.
        /// </summary>
        private void buttonProgram_Click(object sender, EventArgs e)
        {
            action = Action.CONFIGURE;
            readFWInfo();
        }

        /// <summary>
        /// Disables the form and sends the firmware query on the selected port; the reply arrives
        /// through idCallback. A false return or any exception resets action, closes the port and
        /// re-enables the form.
        /// </summary>
        private void readFWInfo()
        {
            Boolean success = false;

            toolStripStatusLabel.Text = localization.Get("StatusReadingFWInfo") + " from " + comboBoxSerialPorts.Text + "...";
            enableGui(false);
            try
            {
                success = nodeConfig.QueryInfo((String)comboBoxSerialPorts.SelectedItem);
            }
            catch
            {
                success = false;
            }
            if (!success)
            {
                action = Action.NONE;
                nodeConfig.ClosePort();
                toolStripStatusLabel.Text = localization.Get("StatusComPortDoesNotExist");
                enableGui(true);
            }
        }

        /// <summary>
        /// Packs the form into a 78-byte options block, wraps it with the slave id in a set message
        /// and sends it. Layout: 0–2 RS485 codes, 3–4 meter type, 5–22 six 3-byte weights, 23 mode,
        /// 24–35 six 2-byte pulse lengths, 36–47 six 2-byte unit codes, 48–71 six 4-byte counter
        /// presets, 72–77 six preset flags. Parse errors are not caught here.
        /// </summary>
        private void programNode()
        {
            byte[] configMessageOptions = new byte[78];

            toolStripStatusLabel.Text = localization.Get("StatusProgramming") + "...";

            // The codes follow the combo item order; an unmatched text falls back to the same
            // 19200, Even and 1 stop bit defaults that initViews selects.
            switch (comboBoxBaudRate.Text)
            {
                case "2400":
                    configMessageOptions[0] = 0x00;
                    break;
                case "4800":
                    configMessageOptions[0] = 0x01;
                    break;
                case "9600":
                    configMessageOptions[0] = 0x02;
                    break;
                case "19200":
                    configMessageOptions[0] = 0x03;
                    break;
                case "38400":
                    configMessageOptions[0] = 0x04;
                    break;
                default:
                    configMessageOptions[0] = 0x03;
                    break;
            }

            // Compared against the designer's English item texts, which UpdateLanguage leaves
            // untouched.
            switch (comboBoxParity.Text)
            {
                case "Odd":
                    configMessageOptions[1] = 0x00;
                    break;
                case "Even":
                    configMessageOptions[1] = 0x01;
                    break;
                case "None":
                    configMessageOptions[1] = 0x02;
                    break;
                default:
                    configMessageOptions[1] = 0x01;
                    break;
            }

            switch (comboBoxStopBits.Text)
            {
                case "1":
                    configMessageOptions[2] = 0x00;
                    break;
                case "2":
                    configMessageOptions[2] = 0x01;
                    break;
                default:
                    configMessageOptions[2] = 0x00;
                    break;
            }

            // The meter type is the number before the first space of the selected entry, sent
            // big-endian: 1142 gives bytes 0x04 0x76.
            string typeString = comboBoxPulseMetersTypes.Text.Substring(0, comboBoxPulseMetersTypes.Text.IndexOf(" "));
            ushort tmpType = ushort.Parse(typeString, NumberStyles.Integer);
            configMessageOptions[3] = (byte)(tmpType >> 8);
            configMessageOptions[4] = (byte)(tmpType >> 0);

            // weight
            uint tmpWeight = (uint)((float.Parse(textBoxPulseWeightW0.Text, CultureInfo.InvariantCulture.NumberFormat)) * 1000);
            configMessageOptions[5] = (byte)(tmpWeight >> 16);
            configMessageOptions[6] = (byte)(tmpWeight >> 8);
            configMessageOptions[7] = (byte)(tmpWeight >> 0);

            // weight
            tmpWeight = (uint)((float.Parse(textBoxPulseWeightW1.Text, CultureInfo.InvariantCulture.NumberFormat)) * 1000);
            configMessageOptions[8] = (byte)(tmpWeight >> 16);
            configMessageOptions[9] = (byte)(tmpWeight >> 8);
            configMessageOptions[10] = (byte)(tmpWeight >> 0);

            // weight
            tmpWeight = (uint)((float.Parse(textBoxPulseWeightW2.Text, CultureInfo.InvariantCulture.NumberFormat)) * 1000);
            configMessageOptions[11] = (byte)(tmpWeight >> 16);
            configMessageOptions[12] = (byte)(tmpWeight >> 8);
            configMessageOptions[13] = (byte)(tmpWeight >> 0);

            // weight
            tmpWeight = (uint)((float.Parse(textBoxPulseWeightW3.Text, CultureInfo.InvariantCulture.NumberFormat)) * 1000);
            configMessageOptions[14] = (byte)(tmpWeight >> 16);
            configMessageOptions[15] = (byte)(tmpWeight >> 8);
            configMessageOptions[16] = (byte)(tmpWeight >> 0);

            // weight
            tmpWeight = (uint)((float.Parse(textBoxPulseWeightW4.Text, CultureInfo.InvariantCulture.NumberFormat)) * 1000);
            configMessageOptions[17] = (byte)(tmpWeight >> 16);
            configMessageOptions[18] = (byte)(tmpWeight >> 8);
            configMessageOptions[19] = (byte)(tmpWeight >> 0);

            // weight
            tmpWeight = (uint)((float.Parse(textBoxPulseWeightW5.Text, CultureInfo.InvariantCulture.NumberFormat)) * 1000);
            configMessageOptions[20] = (byte)(tmpWeight >> 16);
            configMessageOptions[21] = (byte)(tmpWeight >> 8);
            configMessageOptions[22] = (byte)(tmpWeight >> 0);

            // One-based mode, the inverse of the minus one in readConfigCallback.
            configMessageOptions[23] = (byte)(comboBoxPulseWeightCalculationMode.SelectedIndex + 1);

            // Checked means long pulse and writes a zero maximum; unchecked writes the fixed value
            // 0x012C, high byte first.
            if (checkBoxPulseLength1.Checked)
            {
                configMessageOptions[24] = 0x00;
                configMessageOptions[25] = 0x00;
            }
            else
            {
                configMessageOptions[24] = 0x01;
                configMessageOptions[25] = 0x2C;
            }

            if (checkBoxPulseLength2.Checked)
            {
                configMessageOptions[26] = 0x00;
                configMessageOptions[27] = 0x00;
            }
            else
            {
                configMessageOptions[26] = 0x01;
                configMessageOptions[27] = 0x2C;
            }

            if (checkBoxPulseLength3.Checked)
            {
                configMessageOptions[28] = 0x00;
                configMessageOptions[29] = 0x00;
            }
            else
            {
                configMessageOptions[28] = 0x01;
                configMessageOptions[29] = 0x2C;
            }

            if (checkBoxPulseLength4.Checked)
            {
                configMessageOptions[30] = 0x00;
                configMessageOptions[31] = 0x00;
            }
            else
            {
                configMessageOptions[30] = 0x01;
                configMessageOptions[31] = 0x2C;
            }

            if (checkBoxPulseLength5.Checked)
            {
                configMessageOptions[32] = 0x00;
                configMessageOptions[33] = 0x00;
            }
            else
            {
                configMessageOptions[32] = 0x01;
                configMessageOptions[33] = 0x2C;
            }

            if (checkBoxPulseLength6.Checked)
            {
                configMessageOptions[34] = 0x00;
                configMessageOptions[35] = 0x00;
            }
            else
            {
                configMessageOptions[34] = 0x01;
                configMessageOptions[35] = 0x2C;
            }

            // Unit codes are taken like the meter type; an entry without a space makes Substring
            // throw.
            typeString = comboBoxUnit0.Text.Substring(0, comboBoxUnit0.Text.IndexOf(" "));
            tmpType = ushort.Parse(typeString, NumberStyles.Integer);
            configMessageOptions[36] = (byte)(tmpType >> 8);
            configMessageOptions[37] = (byte)(tmpType >> 0);

            typeString = comboBoxUnit1.Text.Substring(0, comboBoxUnit1.Text.IndexOf(" "));
            tmpType = ushort.Parse(typeString, NumberStyles.Integer);
            configMessageOptions[38] = (byte)(tmpType >> 8);
            configMessageOptions[39] = (byte)(tmpType >> 0);

            typeString = comboBoxUnit2.Text.Substring(0, comboBoxUnit2.Text.IndexOf(" "));
            tmpType = ushort.Parse(typeString, NumberStyles.Integer);
            configMessageOptions[40] = (byte)(tmpType >> 8);
            configMessageOptions[41] = (byte)(tmpType >> 0);

            typeString = comboBoxUnit3.Text.Substring(0, comboBoxUnit3.Text.IndexOf(" "));
            tmpType = ushort.Parse(typeString, NumberStyles.Integer);
            configMessageOptions[42] = (byte)(tmpType >> 8);
            configMessageOptions[43] = (byte)(tmpType >> 0);

            typeString = comboBoxUnit4.Text.Substring(0, comboBoxUnit4.Text.IndexOf(" "));
            tmpType = ushort.Parse(typeString, NumberStyles.Integer);
            configMessageOptions[44] = (byte)(tmpType >> 8);
            configMessageOptions[45] = (byte)(tmpType >> 0);

            typeString = comboBoxUnit5.Text.Substring(0, comboBoxUnit5.Text.IndexOf(" "));
            tmpType = ushort.Parse(typeString, NumberStyles.Integer);
            configMessageOptions[46] = (byte)(tmpType >> 8);
            configMessageOptions[47] = (byte)(tmpType >> 0);

            // Presets are 32-bit big-endian: 70000 = 0x00011170 gives bytes 00 01 11 70. The
            // Validating handler keeps the text within the unsigned 32-bit range.
            uint counterValue = uint.Parse(textBoxCounterPreset0.Text, NumberStyles.Integer);
            configMessageOptions[48] = (byte)(counterValue >> 24);
            configMessageOptions[49] = (byte)(counterValue >> 16);
            configMessageOptions[50] = (byte)(counterValue >> 8);
            configMessageOptions[51] = (byte)(counterValue >> 0);

            counterValue = uint.Parse(textBoxCounterPreset1.Text, NumberStyles.Integer);
            configMessageOptions[52] = (byte)(counterValue >> 24);
            configMessageOptions[53] = (byte)(counterValue >> 16);
            configMessageOptions[54] = (byte)(counterValue >> 8);
            configMessageOptions[55] = (byte)(counterValue >> 0);

            counterValue = uint.Parse(textBoxCounterPreset2.Text, NumberStyles.Integer);
            configMessageOptions[56] = (byte)(counterValue >> 24);
            configMessageOptions[57] = (byte)(counterValue >> 16);
            configMessageOptions[58] = (byte)(counterValue >> 8);
            configMessageOptions[59] = (byte)(counterValue >> 0);

            counterValue = uint.Parse(textBoxCounterPreset3.Text, NumberStyles.Integer);
            configMessageOptions[60] = (byte)(counterValue >> 24);
            configMessageOptions[61] = (byte)(counterValue >> 16);
            configMessageOptions[62] = (byte)(counterValue >> 8);
            configMessageOptions[63] = (byte)(counterValue >> 0);

            counterValue = uint.Parse(textBoxCounterPreset4.Text, NumberStyles.Integer);
            configMessageOptions[64] = (byte)(counterValue >> 24);
            configMessageOptions[65] = (byte)(counterValue >> 16);
            configMessageOptions[66] = (byte)(counterValue >> 8);
            configMessageOptions[67] = (byte)(counterValue >> 0);

            counterValue = uint.Parse(textBoxCounterPreset5.Text, NumberStyles.Integer);
            configMessageOptions[68] = (byte)(counterValue >> 24);
            configMessageOptions[69] = (byte)(counterValue >> 16);
            configMessageOptions[70] = (byte)(counterValue >> 8);
            configMessageOptions[71] = (byte)(counterValue >> 0);
            
            // Each flag byte is 1 when its Set box is checked; the preset values above are sent
            // whether or not their flag is set.
            if (checkBoxCounterPreset0.Checked)
                configMessageOptions[72] = 0x1;
            else
                configMessageOptions[72] = 0x0;
            if (checkBoxCounterPreset1.Checked)
                configMessageOptions[73] = 0x1;
            else
                configMessageOptions[73] = 0x0;
            if (checkBoxCounterPreset2.Checked)
                configMessageOptions[74] = 0x1;
            else
                configMessageOptions[74] = 0x0;
            if (checkBoxCounterPreset3.Checked)
                configMessageOptions[75] = 0x1;
            else
                configMessageOptions[75] = 0x0;
            if (checkBoxCounterPreset4.Checked)
                configMessageOptions[76] = 0x1;
            else
                configMessageOptions[76] = 0x0;
            if (checkBoxCounterPreset5.Checked)
                configMessageOptions[77] = 0x1;
            else
                configMessageOptions[77] = 0x0;

            // The slave id is taken from the numeric control and cast to a byte; its Validating
            // handler refuses 0.
            byte[] config = nodeConfig.CreateConfigMessage(0, 0, (byte)numericUpDownSlaveId.Value, null, (byte)NodeConfig.MessageType.MSP_SET_SIM, 0, configMessageOptions);

            // Send to node
            Boolean success = nodeConfig.SendData(comboBoxSerialPorts.Text, config);

            // Same failure handling as sendAnalogSettings; on success the form waits for
            // cnfCallback or the timeout.
            if (!success)
            {
                nodeConfig.ClosePort();
                action = Action.NONE;
                toolStripStatusLabel.Text = localization.Get("StatusComPortDoesNotExist");
                enableGui(true);
            }
        }

        /// <summary>
        /// Re-lists the serial ports each time the list opens, so it shows the ports present at
        /// that moment.
        /// </summary>
        private void comboBoxSerialPorts_DropDown(object sender, EventArgs e)
        {
            Utils.PopulateComboBoxSerialPorts(ref comboBoxSerialPorts, null);
        }

        /// <summary>
        /// Runs only after Validating accepted the text, so the parse succeeds; it rewrites the
        /// value with three decimals, so 2.5 becomes 2.500.
        /// </summary>
        private void textBoxPulseWeight_Validated(object sender, EventArgs e)
        {
            if (formClosing) return;

            TextBox txtBox = (TextBox)sender;
            float tempFloat = float.Parse(txtBox.Text, CultureInfo.InvariantCulture.NumberFormat);
            txtBox.Text = String.Format(CultureInfo.InvariantCulture.NumberFormat, "{0:f3}", tempFloat);
        }

        /// <summary>
        /// Accepts 0.001 to 1000, parsed with a dot as the decimal separator regardless of culture.
        /// An empty box is reset to 1.000 without an error; anything else turns red, shows an error
        /// and cancels, which keeps focus in the box.
        /// </summary>
        private void textBoxPulseWeight_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (formClosing) return;

            TextBox txtBox = (TextBox)sender;
            bool parseError = false;

            try
            {
                float tempFloat = float.Parse(txtBox.Text, CultureInfo.InvariantCulture.NumberFormat);
                if (tempFloat > 1000.0f || tempFloat < 0.001f)
                    parseError = true;
            }
            catch
            {
                parseError = true;
            }

            if (parseError && (txtBox.Text != ""))
            {
                txtBox.BackColor = Color.Red;
                MessageBox.Show(localization.Get("MsgErrorIllegalNumberFormatWarning"));
                e.Cancel = true;
            }
            else if (parseError && (txtBox.Text == ""))
            {
                txtBox.BackColor = Color.FromName("Window");
                txtBox.Text = "1.000";
            }
            else
            {
                txtBox.BackColor = Color.FromName("Window");
            }
        }

        /// <summary>
        /// Settings.Init has to run before initViews, which reads the type file names from
        /// Settings. When Settings is not yet initialized, a settings dialog is shown and the
        /// localization is then rebuilt and reapplied, so a language chosen there takes effect.
        /// </summary>
        private void MBSlaveProgrammerForm_Load(object sender, EventArgs e)
        {
            Settings.Init();

            localization = new FenreVia.Localization();
            initViews();

            if (!Settings.IsInitialized())
            {
                InitSettingsForm setting = new InitSettingsForm();
                setting.ShowDialog();
                localization = new FenreVia.Localization();
                UpdateLanguage();
            }
        }

        #endregion

        /// <summary>
        /// Empty text becomes 0 before parsing; the value must fit an unsigned 32-bit number, so -1
        /// or 4294967296 turns the box red, shows an error and cancels the focus change.
        /// </summary>
        private void textBoxCounterPreset_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (formClosing) return;

            TextBox txtBox = (TextBox)sender;
            bool parseError = false;

            if (txtBox.Text.Trim() == "")
            {
                txtBox.Text = "0";
            }

            try
            {
                uint.Parse(txtBox.Text, CultureInfo.InvariantCulture.NumberFormat);
            }
            catch
            {
                parseError = true;
            }

            if (parseError)
            {
                txtBox.BackColor = Color.Red;
                MessageBox.Show(localization.Get("MsgErrorCounterPresetIllegalValue"));
                e.Cancel = true;
            }
            else
            {
                txtBox.BackColor = Color.FromName("Window");
            }
        }

        #region Analog Validation Functions
        /// <summary>
        /// The four analog boxes share one check, and each passes the decimals index of its own
        /// input.
        /// </summary>
        private void textBoxAnalogMin0_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !textBoxAnalogValidate((TextBox)sender, comboBoxAnalogDecimals0.SelectedIndex);
        }

        private void textBoxAnalogMin1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !textBoxAnalogValidate((TextBox)sender, comboBoxAnalogDecimals1.SelectedIndex);
        }

        private void textBoxAnalogMax0_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !textBoxAnalogValidate((TextBox)sender, comboBoxAnalogDecimals0.SelectedIndex);
        }

        private void textBoxAnalogMax1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !textBoxAnalogValidate((TextBox)sender, comboBoxAnalogDecimals1.SelectedIndex);
        }

        /// <summary>
        /// Returns true when the text parses as a short inside the range for the decimal count; the
        /// limits shrink tenfold per decimal, so 2 decimals allow -327 to 327. An index outside 0
        /// to 3 keeps the full short range. On failure the box turns red and a dialog names the
        /// limits; during closing it accepts everything.
        /// </summary>
        private bool textBoxAnalogValidate(TextBox box, int decimals)
        {
            if (formClosing) return true;

            bool ok = true;
            short max = short.MaxValue;
            short min = short.MinValue;
            short val = 10000;

            switch (decimals)
            {
                case 0:
                    max = 32767;
                    min = -32768;
                    break;
                case 1:
                    max = 3276;
                    min = -3276;
                    break;
                case 2:
                    max = 327;
                    min = -327;
                    break;
                case 3:
                    max = 32;
                    min = -32;
                    break;
            }

            try
            {
                // short.Parse uses integer style, so 12.5 or 40000 fail and are treated like
                // out-of-range values.
                val = short.Parse(box.Text);
            }
            catch
            {
                ok = false;
            }

            if (ok)
            {
                if (val > max || val < min)
                {
                    ok = false;
                }
            }

            if (!ok)
            {
                box.BackColor = Color.Red;
                MsgBox Dialog = new MsgBox();
                // Picks the decimals combo of the box's own input, so the dialog reports that
                // input's decimal count.
                ComboBox activeComboBox = comboBoxAnalogDecimals0;
                if (box == textBoxAnalogMax1 || box == textBoxAnalogMin1)
                {
                    activeComboBox = comboBoxAnalogDecimals1;
                }
                Dialog.SetText("Max value must an integer be between " + min + " and " + max + " when using " + activeComboBox.SelectedIndex + " decimals.");
                Dialog.ShowDialog();
            }
            else
            {
                box.BackColor = Color.FromName("Window");
            }
            return ok;
        }

        /// <summary>
        /// When input 0's decimal count changes, clamps its min and max texts into the new range;
        /// switching to 2 decimals turns 10000 into 327. The texts are parsed without a catch, so
        /// they must already hold valid shorts.
        /// </summary>
        private void comboBoxAnalogDecimals0_SelectedIndexChanged(object sender, EventArgs e)
        {
            short max = short.MaxValue;
            short min = short.MinValue;

            switch (comboBoxAnalogDecimals0.SelectedIndex)
            {
                case 0:
                    max = 32767;
                    min = -32768;
                    break;
                case 1:
                    max = 3276;
                    min = -3276;
                    break;
                case 2:
                    max = 327;
                    min = -327;
                    break;
                case 3:
                    max = 32;
                    min = -32;
                    break;
            }

            if (short.Parse(textBoxAnalogMin0.Text) < min) textBoxAnalogMin0.Text = min.ToString();
            if (short.Parse(textBoxAnalogMax0.Text) < min) textBoxAnalogMax0.Text = min.ToString();
            if (short.Parse(textBoxAnalogMin0.Text) > max) textBoxAnalogMin0.Text = max.ToString();
            if (short.Parse(textBoxAnalogMax0.Text) > max) textBoxAnalogMax0.Text = max.ToString();
        }

        /// <summary>
        /// Same clamping as for input 0, applied to input 1's min and max texts.
        /// </summary>
        private void comboBoxAnalogDecimals1_SelectedIndexChanged(object sender, EventArgs e)
        {
            short max = short.MaxValue;
            short min = short.MinValue;

            switch (comboBoxAnalogDecimals1.SelectedIndex)
            {
                case 0:
                    max = 32767;
                    min = -32768;
                    break;
                case 1:
                    max = 3276;
                    min = -3276;
                    break;
                case 2:
                    max = 327;
                    min = -327;
                    break;
                case 3:
                    max = 32;
                    min = -32;
                    break;
            }

            if (short.Parse(textBoxAnalogMin1.Text) < min) textBoxAnalogMin1.Text = min.ToString();
            if (short.Parse(textBoxAnalogMax1.Text) < min) textBoxAnalogMax1.Text = min.ToString();
            if (short.Parse(textBoxAnalogMin1.Text) > max) textBoxAnalogMin1.Text = max.ToString();
            if (short.Parse(textBoxAnalogMax1.Text) > max) textBoxAnalogMax1.Text = max.ToString();
        }
        #endregion

        /// <summary>
        /// Refuses 0 while the designer allows 0 to 255; the red box and the cancel keep focus here
        /// until another id is entered.
        /// </summary>
        private void numericUpDownSlaveId_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (formClosing) return;

            NumericUpDown box = (NumericUpDown)sender;

            if (box.Value == 0)
            {
                e.Cancel = true;
                box.BackColor = Color.Red;
                MsgBox Dialog = new MsgBox();
                Dialog.SetText(localization.Get("MsgErrorSlaveIdLimits") + " " + Utils.MODBUS_REG_MIN + "-" + Utils.MODBUS_REG_MAX + ".");
                Dialog.ShowDialog();
            }
            else
            {
                box.BackColor = Color.FromName("Window");
            }
        }

        /// <summary>
        /// Clears any cancel request that a failed control validation has set, so the window still
        /// closes.
        /// </summary>
        private void MBSlaveProgrammerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>
        /// WM_CLOSE is seen here before close-time validation runs, so setting formClosing first
        /// lets the Validating handlers return early instead of showing dialogs.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_CLOSE = 0x0010;
            if (m.Msg == WM_CLOSE)
            {
                formClosing = true;
            }
            base.WndProc(ref m);
        }
    }
}
