using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FenreVia;
using MBSlaveProgrammer;

// Settings is static and every form lives on the one UI thread below, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs test code on the one thread that owns every form of the run.
    /// </summary>
    static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")]
        private static extern int XCloseDisplay(IntPtr display);

        static Ui()
        {
            // WinForms fails for the whole run if the display is not yet there when it first
            // connects, so wait for it first.
            for (int i = 0; i < 100; i++)
            {
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                if (display != IntPtr.Zero)
                {
                    XCloseDisplay(display);
                    break;
                }
                Thread.Sleep(100);
            }
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action action)
        {
            ExceptionDispatchInfo error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        error = ExceptionDispatchInfo.Capture(e);
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
            {
                error.Throw();
            }
        }

        /// <summary>
        /// Pumps the UI thread's events until the condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("The condition did not hold within " + seconds + " s.");
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static string Status(Form form)
        {
            return Get<StatusStrip>(form, "statusStrip1").Items["toolStripStatusLabel"].Text;
        }

        public static bool PortIsOpen(NodeConfig nodeConfig)
        {
            object port = typeof(NodeConfig).GetField("serialPort",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(nodeConfig);
            return (bool)port.GetType().GetProperty("IsOpen").GetValue(port);
        }

        /// <summary>
        /// Shows the main window as the program does, on the given port when one is given.
        /// </summary>
        public static MBSlaveProgrammerForm OpenForm(string port = null)
        {
            MBSlaveProgrammerForm form = new MBSlaveProgrammerForm();
            form.Show();
            Application.DoEvents();
            if (port != null)
            {
                Get<ComboBox>(form, "comboBoxSerialPorts").SelectedItem = port;
            }
            return form;
        }

        /// <summary>
        /// Makes a fresh working directory the current one, holding XML/nodes.xml and, unless
        /// told otherwise, a Settings.ini with English stored.
        /// </summary>
        public static string NewWorkingDirectory(bool withLanguage = true)
        {
            string dir = Path.Combine(Path.GetTempPath(), "mbsp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "XML"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XML", "nodes.xml"),
                Path.Combine(dir, "XML", "nodes.xml"));
            Environment.CurrentDirectory = dir;
            if (withLanguage)
            {
                Settings.Init();
                new Localization().SetLanguage("en-US");
            }
            return dir;
        }
    }

    /// <summary>
    /// Answers each dialog that opens while it lives with its Ok button, or closes it where it has
    /// none, keeping the text of each.
    /// </summary>
    class DialogCloser : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public Action<Form> Inspect;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public DialogCloser()
        {
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Control[] label = form.Controls.Find("labelText", false);
                    Texts.Add(label.Length > 0 ? label[0].Text : form.Text);
                    if (Inspect != null)
                    {
                        Inspect(form);
                    }
                    Control[] ok = form.Controls.Find("buttonOk", false);
                    if (ok.Length > 0)
                    {
                        ((Button)ok[0]).PerformClick();
                    }
                    else
                    {
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// The module stand-in (stubs/modbus_device.py) on a port of the test's own.
    /// </summary>
    class Device : IDisposable
    {
        private static int count;
        public readonly string Port = "/dev/ttyUSBtest" + Interlocked.Increment(ref count);
        private readonly Process process;
        private readonly StringBuilder output = new StringBuilder();

        public Device(string options = "")
        {
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modbus_device.py");
            ProcessStartInfo start = new ProcessStartInfo("python3", "-u \"" + script + "\" " + Port + " " + options);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            process.OutputDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!Output.Contains("device type") && DateTime.Now < end)
            {
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Every frame the device got ("&lt;- ") and sent ("-&gt; "), in hex.
        /// </summary>
        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        public void Signal(string name)
        {
            Process.Start("kill", "-" + name + " " + process.Id).WaitForExit();
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                Signal("CONT");
                Signal("TERM");
                process.WaitForExit(5000);
            }
        }
    }
}
