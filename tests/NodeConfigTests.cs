/*
 * Checks the byte layout of the frames that NodeConfig builds and how it reports a device's
 * replies on a port. Each frame starts with 0xFF, a command byte and a length byte, and ends with
 * a checksum: the low byte of the sum of all bytes before it. The cases that use a device run
 * inside Ui.Run and wait up to five seconds on an event that the confirmation or last-error
 * callback sets.
 */
using System;
using System.Linq;
using System.Threading;
using FenreVia;
using Xunit;

namespace Tests
{
    public class NodeConfigTests
    {
        private static NodeConfig create(NodeConfig.CnfCallback cnf = null, NodeConfig.LastErrorCallback err = null)
        {
            // If no confirmation callback is passed, an empty handler stands in, so tests that
            // never reach a device don't need to supply one.
            return new NodeConfig(null, cnf ?? ((result, uid) => { }), () => { }, err, null, null);
        }

        [Fact]
        public void ConfigMessageLayout()
        {
            Ui.Run(() =>
            {
                NodeConfig nodeConfig = create();
                byte[] mask = Enumerable.Range(100, 32).Select(i => (byte)i).ToArray();
                byte[] msg = nodeConfig.CreateConfigMessage(0x0102030405060708, 0x0A0B0C0D, 7, mask, 5, 0x1234,
                    new byte[] { 0xAA, 0xBB });

                // 54 bytes = 3 header + 50 payload + 1 checksum; the payload is 8 UID + 4 + 1 + 32
                // mask + 1 + 2 + 2 extra bytes.
                Assert.Equal(54, msg.Length);
                Assert.Equal(new byte[] { 0xFF, 0x03, 50 }, msg.Take(3));
                // The 64-bit UID is written big-endian.
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, msg.Skip(3).Take(8));
                // The 32-bit value is written little-endian: 0x0A0B0C0D becomes 0D 0C 0B 0A.
                Assert.Equal(new byte[] { 0x0D, 0x0C, 0x0B, 0x0A }, msg.Skip(11).Take(4));
                Assert.Equal(7, msg[15]);
                Assert.Equal(mask, msg.Skip(16).Take(32));
                // 0x1234 is written big-endian, followed by the extra bytes.
                Assert.Equal(new byte[] { 5, 0x12, 0x34, 0xAA, 0xBB }, msg.Skip(48).Take(5));
                // The byte cast keeps the sum modulo 256, matching how the checksum wraps.
                Assert.Equal((byte)msg.Take(53).Sum(b => b), msg[53]);

                // 48 fixed payload bytes + 205 = 253 still fits the length byte; 206 would give
                // 254 and yields null.
                Assert.Equal(253, nodeConfig.CreateConfigMessage(0, 0, 1, null, 5, 0, new byte[205])[2]);
                Assert.Null(nodeConfig.CreateConfigMessage(0, 0, 1, null, 5, 0, new byte[206]));
                // A 31-byte mask with no extra data also yields null, while a null mask is
                // accepted above.
                Assert.Null(nodeConfig.CreateConfigMessage(0, 0, 1, new byte[31], 5, 0, null));
            });
        }

        [Fact]
        public void AnalogConfigMessageLayout()
        {
            Ui.Run(() =>
            {
                byte[] msg = create().CreateAnalogConfigMessage(-2, 300, 1000, -1, 1, 2, 3, 0);

                // Signed values go out as 16-bit big-endian two's complement: -2 becomes FF FE,
                // 300 becomes 01 2C, 1000 becomes 03 E8 and -1 becomes FF FF; length 12 counts
                // those eight bytes plus the four single bytes.
                Assert.Equal(new byte[] { 0xFF, 0x12, 12, 0xFF, 0xFE, 0x01, 0x2C, 0x03, 0xE8, 0xFF, 0xFF, 1, 2, 3, 0 },
                    msg.Take(15));
                Assert.Equal((byte)msg.Take(15).Sum(b => b), msg[15]);
            });
        }

        [Fact]
        public void ReplyWithBadChecksumIsReportedAsFailed()
        {
            Ui.Run(() =>
            {
                // With the device started with --corrupt, the test expects the confirmation
                // callback to report false.
                using (Device device = new Device("--corrupt"))
                using (ManualResetEventSlim answered = new ManualResetEventSlim())
                {
                    bool? confirmed = null;
                    NodeConfig nodeConfig = create((result, uid) => { confirmed = result; answered.Set(); });

                    Assert.True(nodeConfig.ReadConfig(device.Port));
                    Assert.True(answered.Wait(5000));
                    Assert.False(confirmed);
                    nodeConfig.ClosePort();
                }
            });
        }

        [Fact]
        public void BadChecksumIsRefusedAndReportedAsTheLastError()
        {
            Ui.Run(() =>
            {
                using (Device device = new Device())
                using (ManualResetEventSlim answered = new ManualResetEventSlim())
                {
                    bool? confirmed = null;
                    byte[] error = null;
                    NodeConfig nodeConfig = create((result, uid) => { confirmed = result; answered.Set(); },
                        reply => { error = reply; answered.Set(); });

                    byte[] msg = nodeConfig.CreateAnalogConfigMessage(1, 2, 3, 4, 0, 0, 0, 0);
                    // Bumping the checksum byte makes the frame invalid.
                    msg[15]++;
                    Assert.True(nodeConfig.SendData(device.Port, msg));
                    Assert.True(answered.Wait(5000));
                    Assert.False(confirmed);
                    // The port closes after the callback; the next request opens it again.
                    Ui.WaitFor(() => !Ui.PortIsOpen(nodeConfig));

                    answered.Reset();
                    Assert.True(nodeConfig.QueryLastError(device.Port));
                    Assert.True(answered.Wait(5000));
                    // The last-error reply holds 0x01, the refused command 0x12, the checksum that
                    // was received, and the expected checksum, which is one less; the byte cast
                    // keeps 0 - 1 wrapping to 255.
                    Assert.Equal(new byte[] { 0x01, 0x12, msg[15], (byte)(msg[15] - 1) }, error.Take(4));
                    nodeConfig.ClosePort();
                }
            });
        }
    }
}
