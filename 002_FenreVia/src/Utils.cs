/*
 * Shared form helpers: the Modbus register bounds, and filling a combo box with the system's
 * serial port names.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace FenreVia
{
    public class Utils
    {
        public const int MODBUS_REG_MIN = 1;
        public const int MODBUS_REG_MAX = 255;

        public static void PopulateComboBoxSerialPorts(ref ComboBox comboBox, string defaultPort)
        {
            // Array.Sort compares the names by culture, so COM10 sorts before COM2.
            string[] ports = SerialPort.GetPortNames();

            //sort
            Array.Sort(ports);

            //bind
            comboBox.DataSource = ports;

            if (defaultPort != null)
            {
                int index = 0;
                // Selects the first item equal to defaultPort. Without a match, the selection
                // stays as data binding left it.
                foreach (string s in comboBox.Items)
                {
                    if (s == defaultPort)
                    {
                        comboBox.SelectedIndex = index;
                        break;
                    }
                    index++;
                }
            }
        }
    }
}
