// Stand-in for System.IO.Ports.SerialPort, compiled into FenreVia off Windows only (the CS0436
// warning that says this type replaces the framework's is expected). Mono's SerialPort raises no
// DataReceived on Linux and cannot open a pseudo-terminal, since Open sets DTR with an ioctl that a
// pty refuses. This one holds only the members that NodeConfig and Utils call. It opens the port as
// a file through libc, reads it on a background thread, and raises DataReceived on another thread,
// so that a handler can block in Read while the rest of a frame arrives. The line settings are kept
// but not applied to the device.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);
        [DllImport("libc")]
        private static extern int close(int fd);
        [DllImport("libc")]
        private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        private static extern int poll(PollFd[] fds, ulong nfds, int timeout);

        private const int O_RDWR = 0x2;
        private const int O_NOCTTY = 0x100;
        private const short POLLIN = 0x1;

        private readonly Queue<byte> received = new Queue<byte>();
        private int fd = -1;
        // Each Open starts a new session; the threads of an earlier one stop when they see it ended.
        private int session;
        private bool isOpen;
        private bool unread;
        private Thread reader;

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }
        public Handshake Handshake { get; set; }
        public bool DtrEnable { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }

        public bool IsOpen
        {
            get { lock (received) return isOpen; }
        }

        public int BytesToRead
        {
            get { lock (received) return received.Count; }
        }

        public static string[] GetPortNames()
        {
            List<string> ports = new List<string>();
            foreach (string pattern in new string[] { "ttyS*", "ttyUSB*", "ttyACM*" })
            {
                ports.AddRange(Directory.GetFiles("/dev", pattern));
            }
            return ports.ToArray();
        }

        public void Open()
        {
            int handle = open(PortName, O_RDWR | O_NOCTTY);
            if (handle < 0)
            {
                throw new IOException("Cannot open " + PortName + " (errno " + Marshal.GetLastWin32Error() + ").");
            }
            lock (received)
            {
                fd = handle;
                isOpen = true;
                unread = false;
                session++;
            }
            reader = new Thread(readLoop);
            reader.IsBackground = true;
            reader.Start(session);
            Thread raiser = new Thread(raiseLoop);
            raiser.IsBackground = true;
            raiser.Start(session);
        }

        public void Close()
        {
            int handle;
            Thread ending;
            lock (received)
            {
                if (!isOpen)
                {
                    return;
                }
                isOpen = false;
                received.Clear();
                Monitor.PulseAll(received);
                handle = fd;
                ending = reader;
            }
            // The reader polls in short steps, so it ends soon and the descriptor is not reused
            // under it.
            ending.Join();
            close(handle);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            byte[] data = new byte[count];
            Array.Copy(buffer, offset, data, 0, count);
            if ((long)write(fd, data, (IntPtr)count) != count)
            {
                throw new IOException("Writing to " + PortName + " failed.");
            }
        }

        /// <summary>
        /// Waits up to ReadTimeout for a first byte, then returns what is buffered, up to count.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            if (count == 0)
            {
                return 0;
            }
            DateTime deadline = DateTime.Now.AddMilliseconds(ReadTimeout);
            lock (received)
            {
                while (received.Count == 0)
                {
                    int left = (int)(deadline - DateTime.Now).TotalMilliseconds;
                    if (!isOpen)
                    {
                        throw new InvalidOperationException("The port is closed.");
                    }
                    if (left <= 0)
                    {
                        throw new TimeoutException();
                    }
                    Monitor.Wait(received, left);
                }
                int n = 0;
                while (n < count && received.Count > 0)
                {
                    buffer[offset + n] = received.Dequeue();
                    n++;
                }
                return n;
            }
        }

        private bool isSession(object mySession)
        {
            return isOpen && session == (int)mySession;
        }

        private void readLoop(object mySession)
        {
            byte[] buffer = new byte[256];
            PollFd[] fds = new PollFd[] { new PollFd() };
            lock (received)
            {
                fds[0].fd = fd;
            }
            fds[0].events = POLLIN;
            while (true)
            {
                int ready = poll(fds, 1, 100);
                lock (received)
                {
                    if (!isSession(mySession))
                    {
                        return;
                    }
                }
                if (ready <= 0)
                {
                    continue;
                }
                int n = (int)read(fds[0].fd, buffer, (IntPtr)buffer.Length);
                if (n <= 0)
                {
                    // The other end is gone; wait instead of spinning on the hang-up.
                    Thread.Sleep(100);
                    continue;
                }
                lock (received)
                {
                    for (int i = 0; i < n; i++)
                    {
                        received.Enqueue(buffer[i]);
                    }
                    unread = true;
                    Monitor.PulseAll(received);
                }
            }
        }

        private void raiseLoop(object mySession)
        {
            while (true)
            {
                lock (received)
                {
                    // A handler may have taken the bytes that came in while it ran.
                    while (isSession(mySession) && !(unread && received.Count > 0))
                    {
                        Monitor.Wait(received);
                    }
                    if (!isSession(mySession))
                    {
                        return;
                    }
                    unread = false;
                }
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null)
                {
                    handler(this, null);
                }
            }
        }
    }
}
