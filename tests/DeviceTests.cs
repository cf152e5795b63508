/*
 * Drives the main window end to end against a separate device process from the test helpers, each
 * test on that process's own serial port. Every body runs through Ui.Run on the one UI thread and
 * starts from a fresh working directory with English stored, so status and dialog strings compare
 * as written. A test clicks Read Info or Program, pumps events until Read Info is enabled again,
 * then checks the status line, labels, dialog texts and whether the port is open. A DialogCloser
 * created before the click records and answers each modal dialog, and Device.Output shows which
 * frames reached the device.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenreVia;
using MBSlaveProgrammer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Read Info and Program through the main window, against the module stand-in.
    /// </summary>
    public class DeviceTests
    {
        /// <summary>
        /// Raises the named button's click directly on the UI thread; Ui.Get takes the first match
        /// of a recursive search by name and throws IndexOutOfRangeException when nothing matches.
        /// </summary>
        private static void click(Form form, string button)
        {
            Ui.Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Read Info serves as the idle sign because the form disables its buttons while a device
        /// operation runs; WaitFor pumps events until it is enabled again, or throws
        /// TimeoutException after the given seconds.
        /// </summary>
        private static void waitUntilIdle(Form form, int seconds = 10)
        {
            Ui.WaitFor(() => Ui.Get<Button>(form, "buttonReadInfo").Enabled, seconds);
        }

        /// <summary>
        /// Text works on any control, so combo boxes are compared by their shown text rather than
        /// by their selected item.
        /// </summary>
        private static string text(Form form, string control)
        {
            return Ui.Get<Control>(form, control).Text;
        }

        /// <summary>
        /// Reads the form's private nodeConfig field by reflection and passes it to Ui.PortIsOpen,
        /// which reads that object's private serialPort field; renaming either field makes GetField
        /// return null and the test fail with NullReferenceException.
        /// </summary>
        private static bool portIsOpen(MBSlaveProgrammerForm form)
        {
            return Ui.PortIsOpen((NodeConfig)typeof(MBSlaveProgrammerForm).GetField("nodeConfig",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form));
        }

        [Fact]
        public void ProgramWritesEveryFieldAndReadInfoReadsItBack()
        {
            // Weights differ widely in size and each carries three decimals, because the read-back
            // compares the exact text the form shows.
            string[] weights = { "0.500", "1.250", "2.000", "10.000", "100.125", "999.999" };
            // An uneven pattern, so a shift between channels would show up in the read-back.
            bool[] longPulse = { true, false, true, false, false, true };
            Ui.Run(() =>
            {
                Ui.NewWorkingDirectory();
                // Six entries are added to UnitTypes.ini before the first form is created; the
                // unit combo boxes below are then set to indexes up to 6.
                Types units = new Types("UnitTypes.ini");
                units.Read();
                for (int i = 1; i <= 6; i++)
                {
                    units.Add(i, "Unit " + i);
                }
                // The same Device serves both forms, so what the first form programs is what the
                // second must read.
                using (Device device = new Device())
                {
                    using (Form form = Ui.OpenForm(device.Port))
                    {
                        Ui.Get<ComboBox>(form, "comboBoxBaudRate").SelectedItem = "38400";
                        Ui.Get<ComboBox>(form, "comboBoxParity").SelectedItem = "None";
                        Ui.Get<ComboBox>(form, "comboBoxStopBits").SelectedItem = "2";
                        Ui.Get<NumericUpDown>(form, "numericUpDownSlaveId").Value = 42;
                        Ui.Get<ComboBox>(form, "comboBoxPulseMetersTypes").SelectedItem = "01142 Gas Pulse Meters";
                        Ui.Get<ComboBox>(form, "comboBoxPulseWeightCalculationMode").SelectedIndex = 1;
                        for (int i = 0; i < 6; i++)
                        {
                            Ui.Get<TextBox>(form, "textBoxPulseWeightW" + i).Text = weights[i];
                            // The pulse-length check boxes are numbered from 1, while the other
                            // per-channel controls are numbered from 0.
                            Ui.Get<CheckBox>(form, "checkBoxPulseLength" + (i + 1)).Checked = longPulse[i];
                            // Indexes 6 - i run from 6 down to 1, giving each channel a different
                            // unit.
                            Ui.Get<ComboBox>(form, "comboBoxUnit" + i).SelectedIndex = 6 - i;
                            Ui.Get<TextBox>(form, "textBoxCounterPreset" + i).Text = (100 * i).ToString();
                            // Presets come out as 0, 100, 200, 300, 400 and 500, with channels 0,
                            // 2 and 4 checked.
                            Ui.Get<CheckBox>(form, "checkBoxCounterPreset" + i).Checked = i % 2 == 0;
                        }
                        Ui.Get<ComboBox>(form, "comboBoxAnalogDecimals0").SelectedIndex = 1;
                        Ui.Get<ComboBox>(form, "comboBoxAnalogDecimals1").SelectedIndex = 2;
                        Ui.Get<ComboBox>(form, "comboBoxAnalogUnit0").SelectedIndex = 1;
                        Ui.Get<ComboBox>(form, "comboBoxAnalogUnit1").SelectedIndex = 3;
                        Ui.Get<TextBox>(form, "textBoxAnalogMin0").Text = "-100";
                        Ui.Get<TextBox>(form, "textBoxAnalogMax0").Text = "3000";
                        Ui.Get<TextBox>(form, "textBoxAnalogMin1").Text = "-5";
                        Ui.Get<TextBox>(form, "textBoxAnalogMax1").Text = "300";

                        // The status is read only after waitUntilIdle, as the operation can finish
                        // after the click returns.
                        click(form, "buttonProgram");
                        waitUntilIdle(form);
                        Assert.Equal("Programming OK", Ui.Status(form));
                    }

                    // A second, fresh form starts from its own defaults, so every value asserted
                    // below has to come from the device through Read Info.
                    using (Form form = Ui.OpenForm(device.Port))
                    {
                        click(form, "buttonReadInfo");
                        waitUntilIdle(form);
                        Assert.Equal("Configuration read", Ui.Status(form));
                        Assert.Equal("38400", text(form, "comboBoxBaudRate"));
                        Assert.Equal("None", text(form, "comboBoxParity"));
                        Assert.Equal("2", text(form, "comboBoxStopBits"));
                        Assert.Equal(42, Ui.Get<NumericUpDown>(form, "numericUpDownSlaveId").Value);
                        Assert.Equal("01142 Gas Pulse Meters", text(form, "comboBoxPulseMetersTypes"));
                        Assert.Equal(1, Ui.Get<ComboBox>(form, "comboBoxPulseWeightCalculationMode").SelectedIndex);
                        for (int i = 0; i < 6; i++)
                        {
                            Assert.Equal(weights[i], text(form, "textBoxPulseWeightW" + i));
                            Assert.Equal(longPulse[i], Ui.Get<CheckBox>(form, "checkBoxPulseLength" + (i + 1)).Checked);
                            Assert.Equal(6 - i, Ui.Get<ComboBox>(form, "comboBoxUnit" + i).SelectedIndex);
                        }
                        Assert.Equal(1, Ui.Get<ComboBox>(form, "comboBoxAnalogDecimals0").SelectedIndex);
                        Assert.Equal(2, Ui.Get<ComboBox>(form, "comboBoxAnalogDecimals1").SelectedIndex);
                        Assert.Equal(1, Ui.Get<ComboBox>(form, "comboBoxAnalogUnit0").SelectedIndex);
                        Assert.Equal(3, Ui.Get<ComboBox>(form, "comboBoxAnalogUnit1").SelectedIndex);
                        Assert.Equal("-100", text(form, "textBoxAnalogMin0"));
                        Assert.Equal("3000", text(form, "textBoxAnalogMax0"));
                        Assert.Equal("-5", text(form, "textBoxAnalogMin1"));
                        Assert.Equal("300", text(form, "textBoxAnalogMax1"));
                    }
                }
            });
        }

        [Fact]
        public void ReadInfoFromNewDeviceShowsItsIdentityAndWarnsItIsUnconfigured()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkingDirectory();
                // The options string follows the port on the python3 command line; --uid sets the
                // identity the UID label is expected to show.
                using (Device device = new Device("--uid 0x0A0B0C0D0E0F1011"))
                using (MBSlaveProgrammerForm form = Ui.OpenForm(device.Port))
                using (DialogCloser dialogs = new DialogCloser())
                {
                    click(form, "buttonReadInfo");
                    waitUntilIdle(form);
                    Assert.Equal("MB2280", text(form, "labelSIMTypeValue"));
                    Assert.Equal("0x0A0B0C0D0E0F1011", text(form, "labelUIDValue"));
                    Assert.Equal("1.2.0 (cB-2184_MSP 1.0.3)", text(form, "labelFWVersionValue"));
                    // Exactly one dialog is expected, its text with a line break; any extra dialog
                    // makes the arrays differ.
                    Assert.Equal(new[] { "The device is not configured yet.\nSet a slave id before programming." }, dialogs.Texts);
                    // The slave id field is marked red along with the warning.
                    Assert.Equal(Color.Red, Ui.Get<NumericUpDown>(form, "numericUpDownSlaveId").BackColor);
                    // Read Info leaves the port closed once it is done.
                    Assert.False(portIsOpen(form));
                }
            });
        }

        [Fact]
        public void OtherDeviceTypeIsRefusedAndThePortClosed()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkingDirectory();
                using (Device device = new Device("--type 3"))
                using (MBSlaveProgrammerForm form = Ui.OpenForm(device.Port))
                using (DialogCloser dialogs = new DialogCloser())
                {
                    // Program, not Read Info, is clicked: the device type is still read and shown,
                    // and the refusal comes before any configuration frame.
                    click(form, "buttonProgram");
                    waitUntilIdle(form);
                    Assert.Equal("RUT955", text(form, "labelSIMTypeValue"));
                    Assert.Equal(new[] { "The connected device is not a Modbus slave input module.\nThe port is closed." }, dialogs.Texts);
                    Assert.False(portIsOpen(form));
                    // Device.Output logs received frames with "<- ", so no frame starting with
                    // these bytes may have reached the device.
                    Assert.DoesNotContain("<- ff 03", device.Output);
                }
            });
        }

        [Fact]
        public void OldFirmwareReadsNoSettingsAndProgramsOnlyTheMainConfiguration()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkingDirectory();
                using (Device device = new Device("--firmware 1.1.10"))
                using (MBSlaveProgrammerForm form = Ui.OpenForm(device.Port))
                using (DialogCloser dialogs = new DialogCloser())
                {
                    click(form, "buttonReadInfo");
                    waitUntilIdle(form);
                    // Read Info is refused outright for this firmware and leaves the port closed.
                    Assert.Equal(new[] { "The firmware of this device does not support reading its settings." }, dialogs.Texts);
                    Assert.False(portIsOpen(form));

                    // The same DialogCloser keeps collecting, so the Program warning is the second
                    // text, after the Read Info refusal.
                    click(form, "buttonProgram");
                    waitUntilIdle(form);
                    Assert.Equal("Programming OK", Ui.Status(form));
                    Assert.Equal("The firmware of this device does not support analog input settings.\nOnly the main configuration is programmed.", dialogs.Texts[1]);
                    // Frames with the first prefix must reach the device and frames with the
                    // second must not, which tells partial programming from full.
                    Assert.Contains("<- ff 03 7e", device.Output);
                    Assert.DoesNotContain("<- ff 12", device.Output);
                }
            });
        }

        [Fact]
        public void SilentDeviceTimesOutAndTheFormIsEnabledAgain()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkingDirectory();
                using (Device device = new Device())
                using (Form form = Ui.OpenForm(device.Port))
                {
                    // SIGSTOP freezes the device process, so the port still exists but nothing
                    // answers; Device.Dispose sends CONT before TERM so the stopped process can
                    // end.
                    device.Signal("STOP");
                    click(form, "buttonReadInfo");
                    // Checked straight after the click: the request must run without holding the
                    // UI thread, with the buttons locked meanwhile.
                    Assert.False(Ui.Get<Button>(form, "buttonProgram").Enabled);
                    // Eight seconds bounds how long the form may take to give up, report and
                    // enable its buttons again.
                    waitUntilIdle(form, 8);
                    Assert.Equal("No answer from the device on " + device.Port, Ui.Status(form));
                    Assert.True(Ui.Get<Button>(form, "buttonProgram").Enabled);
                }
            });
        }

        [Fact]
        public void PortThatNoLongerExistsIsReported()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkingDirectory();
                Form form;
                // The port is selected while the device process runs; leaving this block ends that
                // process before the click.
                using (Device device = new Device())
                {
                    form = Ui.OpenForm(device.Port);
                }
                using (form)
                {
                    click(form, "buttonReadInfo");
                    // Checked without waiting, so the missing port must be reported within the
                    // click itself, and Read Info is not left disabled.
                    Assert.Equal("The COM port does not exist", Ui.Status(form));
                    Assert.True(Ui.Get<Button>(form, "buttonReadInfo").Enabled);
                }
            });
        }
    }
}
