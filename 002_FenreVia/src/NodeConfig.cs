/*
 * Builds, sends and receives framed messages over a serial port to configure a device node. Every
 * frame is 0xFF, a message type, a payload length byte, the payload and a one-byte additive
 * checksum of all earlier bytes, so a frame is always 4 plus the length byte. The Create methods
 * return frames, and SendData opens the port when needed, writes the frame and starts a 5 second
 * timer. Replies arrive in serialPort_DataReceived, which stops the timer, reads and checks one
 * frame and passes it to the callback for its type. Without a reply, the timer tick closes the
 * port and calls timeoutCallback.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace FenreVia
{
    public class NodeConfig
    {
        /// <summary>
        /// One port object is kept for the whole lifetime of this object. It stays open between
        /// messages until a reply handler, the timer or ClosePort closes it.
        /// </summary>
        SerialPort serialPort;

        public delegate void IdCallback(byte[] deviceTypeSupport);
        public delegate void CnfCallback(bool result, UInt64 uid);
        public delegate void TimeoutCallback();
        public delegate void LastErrorCallback(byte[] reply);
        public delegate void ReadConfigCallback(byte[] config);
        public delegate void ReadAnalogConfigCallback(byte[] config);
        /// <summary>
        /// cnfCallback and timeoutCallback must not be null, because they are called unchecked. A
        /// null id, last-error or read-config callback makes the matching reply close the port
        /// instead. The reply callbacks run on the thread that raises SerialPort.DataReceived.
        /// </summary>
        IdCallback idCallback;
        CnfCallback cnfCallback;
        TimeoutCallback timeoutCallback;
        LastErrorCallback lastErrorCallback;
        ReadConfigCallback readConfigCallback;
        ReadAnalogConfigCallback readAnalogConfigCallback;

        /// <summary>
        /// This is a System.Windows.Forms.Timer, so its Tick runs on the UI thread that created it.
        /// </summary>
        Timer serialPortTimer;

        /// <summary>
        /// The type byte, written at index 1 of every frame.
        /// </summary>
        public enum MessageType : byte
        {
            MSG_START  = 0x01,           //Start config mode. From config to web
            MSG_ID     = 0x02,           //Generic reply from device. From device to web
            MSG_CONFIG = 0x03,           //Configuration message from config to web
            MSG_CNF    = 0x04,           //Positive. From web to device.
            MSG_CNF_NEG = 0x05,          //Negative. From web to device.
            MSG_QUERY_NODE_INFO = 0x06,  //Query node type. From config tool to web
            MSG_READ_STAT_TIME = 0x07,
            MSG_READ_STAT_INTERVAL = 0x08,
            MSG_READ_STAT_INTERVAL_FIN = 0x09,
            MSG_READ_STAT_DAYS = 0x0a,
            MSG_READ_STAT_DAYS_FIN = 0x0b,
            MSG_READ_STAT_MONTHS = 0x0c,
            MSG_READ_STAT_MONTHS_FIN = 0x0d,
            MSG_READ_CONFIG = 0x0e,
            MSG_QUERY_LAST_ERROR = 0x10,
            MSG_QUERY_LAST_ERROR_RESULT = 0x11,
            MSG_ANALOG_CONFIG = 0x12,
            MSG_READ_ANALOG_CONFIG = 0x13,
            MSP_SET_SIM = 0x14
        }

        public NodeConfig(IdCallback id, CnfCallback cnf, TimeoutCallback tmo, LastErrorCallback err,
            ReadConfigCallback readCfg, ReadAnalogConfigCallback readAnCfg)
        {
            serialPort = new SerialPort();
            serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            // Blocking reads in serialPort_DataReceived wait up to 3 seconds for missing bytes
            // before giving up on the frame.
            serialPort.WriteTimeout = 3000;
            serialPort.ReadTimeout = 3000;
            idCallback = id;
            cnfCallback = cnf;
            timeoutCallback = tmo;
            lastErrorCallback = err;
            readConfigCallback = readCfg;
            readAnalogConfigCallback = readAnCfg;
            serialPortTimer = new Timer();
            // Setting Enabled and then calling Stop leaves the timer created but idle. It only
            // runs after SendData starts it.
            serialPortTimer.Enabled = true;
            serialPortTimer.Stop();
            // A reply has 5000 ms after a send before the port is closed as timed out.
            serialPortTimer.Interval = 5000;
            serialPortTimer.Tick += new EventHandler(serialPortTimer_Tick);
        }

        public byte[] CreateConfigMessage(UInt64 extPanId, 
            UInt32 channelMask, byte slaveId, byte[] modbusSlaveIdMask, byte deviceType, 
            UInt16 transmissionInterval, byte[] customData)
        {
            byte[] msg;

            // Custom data must be under 206 bytes so the length byte fits. For example, 205 bytes
            // give a 257-byte frame and a length byte of 253. A mask must be exactly 32 bytes. A
            // null mask or null custom data is accepted.
            if ((customData != null && customData.Length >= 206) ||
                (modbusSlaveIdMask != null && modbusSlaveIdMask.Length != 32))
            {
                return null;
            }

            if (customData != null)
            {
                // Fixed part: 3 header bytes, 48 field bytes at indices 3 to 50, and the checksum.
                // Custom data goes between the fields and the checksum.
                msg = new byte[4 + 44 + customData.Length + 4];
            }
            else
            {
                msg = new byte[4 + 44 + 4];
            }
                
            msg[0] = 0xFF;
            msg[1] = (byte)MessageType.MSG_CONFIG;
            // Payload length, without the three header bytes and the checksum. Without custom data
            // it is 48.
            msg[2] = (byte)(msg.Length - 4);
            // The extended PAN id is written most significant byte first, at indices 3 to 10.
            msg[3] = (byte)(extPanId >> 56);
            msg[4] = (byte)(extPanId >> 48);
            msg[5] = (byte)(extPanId >> 40);
            msg[6] = (byte)(extPanId >> 32);
            msg[7] = (byte)(extPanId >> 24);
            msg[8] = (byte)(extPanId >> 16);
            msg[9] = (byte)(extPanId >> 8);
            msg[10] = (byte)(extPanId & 0xFF);
            // The channel mask, in contrast, is written least significant byte first, at indices
            // 11 to 14.
            msg[11] = (byte)(channelMask & 0xFF);
            msg[12] = (byte)(channelMask >> 8);
            msg[13] = (byte)(channelMask >> 16);
            msg[14] = (byte)(channelMask >> 24);
            msg[15] = slaveId;
            
            // A null mask leaves indices 16 to 47 as zero.
            if (modbusSlaveIdMask != null)
            {
                for (int i = 0; i < 32; i++)
                {
                    msg[16 + i] = modbusSlaveIdMask[i];
                }
            }
            
            // Device type goes at index 48, and the interval follows big-endian at 49 and 50.
            // Custom data starts at 51.
            msg[4 + 44] = deviceType;
            msg[4 + 44 + 1] = (byte)(transmissionInterval >> 8);
            msg[4 + 44 + 2] = (byte)transmissionInterval;

            if (customData != null)
            {
                for (int i = 0; i < customData.Length; i++)
                {
                    msg[4 + 44 + 3 + i] = customData[i];
                }
            }

            // The checksum is the sum of every byte before the last one.
            msg[msg.Length - 1] = calcCheckSum(msg, msg.Length - 1);

            return msg;
        }

        public byte[] CreateAnalogConfigMessage(short analogMin0, short analogMin1, short analogMax0,
            short analogMax1, byte analogUnit0, byte analogUnit1, byte analogDecimals0,
            byte analogDecimals1)
        {
            // 3 header bytes, 12 payload bytes and the checksum at index 15, with a length byte of
            // 12. Each short is written high byte first.
            byte[] msg = new byte[4 + 12];

            msg[0] = 0xFF;
            msg[1] = (byte)MessageType.MSG_ANALOG_CONFIG;
            msg[2] = (byte)(msg.Length - 4);
            msg[3] = (byte)(analogMin0 >> 8);
            msg[4] = (byte)analogMin0;
            msg[5] = (byte)(analogMin1 >> 8);
            msg[6] = (byte)analogMin1;
            msg[7] = (byte)(analogMax0 >> 8);
            msg[8] = (byte)analogMax0;
            msg[9] = (byte)(analogMax1 >> 8);
            msg[10] = (byte)analogMax1;
            msg[11] = analogUnit0;
            msg[12] = analogUnit1;
            msg[13] = analogDecimals0;
            msg[14] = analogDecimals1;

            msg[msg.Length - 1] = calcCheckSum(msg, msg.Length - 1);

            return msg;
        }

        /// <summary>
        /// An exact, case-sensitive match against the port names the system reports.
        /// </summary>
        private bool checkComPort(string comPort)
        {
            //check if com port exists
            string[] ports = SerialPort.GetPortNames();
            bool exists = false;
            foreach (string port in ports)
            {
                if (port == comPort)
                {
                    exists = true;
                    break;
                }
            }

            return exists;
        }

        /// <summary>
        /// Returns false if the port name is unknown, opening fails or the write throws. Settings
        /// are 38400 baud, one stop bit, no parity, no handshake and DTR off. They are applied only
        /// while the port is closed, so an open port keeps the name and settings it was opened
        /// with.
        /// </summary>
        public bool SendData(string comPort, byte[] msg)
        {
            bool success = true;

            if (!checkComPort(comPort))
            {
                return false;
            }

            if (!serialPort.IsOpen)
            {
                serialPort.PortName = comPort;
                serialPort.BaudRate = 38400;
                serialPort.StopBits = StopBits.One;
                serialPort.Parity = Parity.None;
                serialPort.Handshake = Handshake.None;
                serialPort.DtrEnable = false;

                try
                {
                    serialPort.Open();
                    serialPortTimer.Start();
                    success = true;
                }
                catch (Exception)
                {
                    // Closing after a failed Open leaves the object ready for the next attempt.
                    serialPort.Close();
                    serialPortTimer.Stop();
                    success = false;
                }
            }

            if (success && serialPort.IsOpen)
            {
                try
                {
                    // Restarting the timer before each write gives every message its own 5 second
                    // window for a reply.
                    serialPortTimer.Start();
                    serialPort.Write(msg, 0, msg.Length);
                    success = true;
                }
                catch
                {
                    success = false;
                }
            }

            return success;
        }

        public void ClosePort()
        {
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
        }

        /// <summary>
        /// Adds bytes 0 to len-1 into a byte, wrapping modulo 256. For example, for FF 06 00 the
        /// sum is 0x105, kept as 0x05.
        /// </summary>
        private byte calcCheckSum(byte[] msg, int len)
        {
            byte sum = 0;
            for (int i = 0; i < len; i++)
            {
                sum += msg[i];
            }
            return sum;
        }

        /// <summary>
        /// Reads one frame into a 256-byte buffer. It takes the bytes already received, then makes
        /// blocking reads until it has the 4-byte minimum, and then until it has the length given
        /// by byte 2.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            byte[] reply = new byte[256];
            int read = 0;
            bool onePacket = true;

            // Any incoming data cancels the reply timeout, even before the frame is known to be
            // valid.
            serialPortTimer.Stop();

            read = serialPort.Read(reply, 0, serialPort.BytesToRead);
            while (onePacket && read < 4)
            {
                try
                {
                    read += serialPort.Read(reply, read, 4 - read);
                }
                catch
                {
                    // A timeout with nothing read returns quietly, with no callback and the port
                    // left open.
                    if (read == 0)
                    {
                        return;
                    }
                    onePacket = false;
                }
            }

            if (onePacket)
            {
                // reply[2] is the payload length, so a complete frame is 4 + reply[2] bytes: three
                // header bytes, the payload and the checksum.
                while (onePacket && read < (4 + reply[2]))
                {
                    try
                    {
                        read += serialPort.Read(reply, read, 4 + reply[2] - read);
                    }
                    catch
                    {
                        onePacket = false;
                    }
                }
            }

            if (onePacket)
            {
                // Only a frame with the start byte and a matching checksum counts as one packet.
                onePacket = false;
                if (reply[0] == 0xFF)
                {
                    if (read >= 4)
                    {
                        // Compares the last byte read with the sum of all bytes before it, the
                        // same sum calcCheckSum appends when sending.
                        byte checkSum = calcCheckSum(reply, read - 1);
                        if (checkSum == reply[read - 1])
                        {
                            onePacket = true;
                        }
                    }
                }
            }

            if (onePacket)
            {
                // Types without a case here, such as the statistics messages, are ignored and the
                // port is left open.
                switch (reply[1])
                {
                    case (byte)MessageType.MSG_CNF:
                        // The node id is in bytes 3 to 10, most significant first, the same order
                        // CreateConfigMessage uses for the PAN id. The port stays open after a
                        // positive confirmation.
                        UInt64 uid;
                        uid = (ulong)reply[3] << 56;
                        uid |= (ulong)reply[4] << 48;
                        uid |= (ulong)reply[5] << 40;
                        uid |= (ulong)reply[6] << 32;
                        uid |= (ulong)reply[7] << 24;
                        uid |= (ulong)reply[8] << 16;
                        uid |= (ulong)reply[9] << 8;
                        uid |= (ulong)reply[10];
                        cnfCallback.Invoke(true, uid);
                        break;
                    case (byte)MessageType.MSG_CNF_NEG:
                        // A negative confirmation reports uid 0 and closes the port.
                        cnfCallback.Invoke(false, 0);
                        serialPort.Close();
                        break;
                    case (byte)MessageType.MSG_ID:
                        if (idCallback != null)
                        {
                            // The whole 256-byte buffer is passed, header and checksum included,
                            // and the port stays open.
                            idCallback.Invoke(reply);
                        }
                        else
                        {
                            serialPort.Close();
                        }
                        break;
                    case (byte)MessageType.MSG_QUERY_LAST_ERROR_RESULT:
                        // Always 253 bytes, covering index 3 to the end of the buffer. The payload
                        // is therefore followed by the checksum and unused zero bytes.
                        byte[] error = new byte[reply.Length - 3];
                        for (int i = 0; i < error.Length; i++)
                        {
                            error[i] = reply[3 + i];
                        }
                        if (lastErrorCallback != null)
                        {
                            lastErrorCallback.Invoke(error);
                        }
                        else
                        {
                            serialPort.Close();
                        }
                        break;
                    case (byte)MessageType.MSG_CONFIG:
                        if (readConfigCallback != null)
                        {
                            readConfigCallback.Invoke(reply);
                        }
                        else
                        {
                            serialPort.Close();
                        }
                        break;
                    // The analog config reply closes the port whether or not a callback is set.
                    case (byte)MessageType.MSG_ANALOG_CONFIG:
                        if (readAnalogConfigCallback != null)
                        {
                            readAnalogConfigCallback.Invoke(reply);
                        }
                        serialPort.Close();
                        break;
                }
            }
            else
            {
                // Any incomplete or corrupt reply is reported through cnfCallback, whatever request
                // was sent.
                cnfCallback.Invoke(false, 0);
                serialPort.Close();
            }
        }

        private void serialPortTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick fires only once per send.
            serialPortTimer.Stop();
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
            timeoutCallback.Invoke();
        }

        /// <summary>
        /// Sends a 4-byte frame with an empty payload: FF, the type, 00 and the checksum. The three
        /// methods below build the same frame with a different type byte.
        /// </summary>
        public bool QueryInfo(string comPort)
        {
            bool success = true;

            // SendData checks the port again. This early check only skips building the frame.
            if (!checkComPort(comPort))
            {
                return false;
            }

            byte[] message = new byte[4];
            message[0] = 0xFF;
            message[1] = (byte)MessageType.MSG_QUERY_NODE_INFO;
            message[2] = 0x00;
            message[message.Length - 1] = calcCheckSum(message, message.Length - 1);

            success = SendData(comPort, message);

            return success;
        }

        public bool QueryLastError(string comPort)
        {
            bool success = true;

            if (!checkComPort(comPort))
            {
                return false;
            }

            byte[] message = new byte[4];
            message[0] = 0xFF;
            message[1] = (byte)MessageType.MSG_QUERY_LAST_ERROR;
            message[2] = 0x00;
            message[message.Length - 1] = calcCheckSum(message, message.Length - 1);

            success = SendData(comPort, message);

            return success;
        }

        public bool ReadConfig(string comPort)
        {
            bool success = true;

            if (!checkComPort(comPort))
            {
                return false;
            }

            byte[] message = new byte[4];
            message[0] = 0xFF;
            message[1] = (byte)MessageType.MSG_READ_CONFIG;
            message[2] = 0x00;
            message[message.Length - 1] = calcCheckSum(message, message.Length - 1);

            success = SendData(comPort, message);

            return success;
        }

        public bool ReadAnalogSettings(string comPort)
        {
            bool success = true;

            if (!checkComPort(comPort))
            {
                return false;
            }

            byte[] message = new byte[4];
            message[0] = 0xFF;
            message[1] = (byte)MessageType.MSG_READ_ANALOG_CONFIG;
            message[2] = 0x00;
            message[message.Length - 1] = calcCheckSum(message, message.Length - 1);

            success = SendData(comPort, message);

            return success;
        }
    }
}
