/*
 * Gives each xUnit test a freshly shown Form1, driven only through its named controls, and may
 * start a python3 program that exposes a device at a temporary path. Helpers find controls by name
 * anywhere in the form, read their text, click buttons and set check boxes. PumpUntil processes
 * window messages until a condition holds, so updates sent from other threads reach the controls.
 * Connect needs the device to be ready before it opens the port. Dispose closes the form and stops
 * the device process. Tests run one at a time because of the assembly attribute.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClockSetter.Tests
{
    /// <summary>
    /// A shown Form1 driven through its own controls, and a controller stand-in on a pty.
    /// </summary>
    public abstract class FormTests : IDisposable
    {
        /// <summary>
        /// Shared by all tests as the working directory for python3 and bash, so relative paths
        /// like stubs/device.py resolve.
        /// </summary>
        protected static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        protected readonly Form1 form = new Form1();
        /// <summary>
        /// A new GUID for each test instance keeps device files of separate tests from colliding.
        /// </summary>
        readonly string devicePath = Path.Combine(Path.GetTempPath(), "ttyTEST" + Guid.NewGuid().ToString("N"));
        Process device;

        protected FormTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            // The device is only set once Connect has run; waiting for exit before deleting keeps
            // the process from recreating the file.
            if (device != null) { device.Kill(); device.WaitForExit(); File.Delete(devicePath); }
        }

        /// <summary>
        /// TrimEnd('/') matters because GetDirectoryName("/a/b/") returns "/a/b", so without it the
        /// walk would never climb.
        /// </summary>
        static string FindRoot(string folder) =>
            File.Exists(Path.Combine(folder, "stubs", "device.py")) ? folder : FindRoot(Path.GetDirectoryName(folder.TrimEnd('/')));

        /// <summary>
        /// Searches nested containers too; indexing [0] throws if no control has that name.
        /// </summary>
        protected T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        protected string Text(string name) => Find<Control>(name).Text;

        protected void Click(string name) => Find<Button>(name).PerformClick();

        protected void Check(string name, bool value) => Find<CheckBox>(name).Checked = value;

        protected string Log => Text("richTextBox1");

        protected string Status => ((StatusStrip)Find<Control>("statusStrip1")).Items["portstatus"].Text;

        /// <summary>
        /// Reads the form's private port field by reflection, because no control shows whether the
        /// port is really open.
        /// </summary>
        protected bool PortOpen =>
            ((System.IO.Ports.SerialPort)typeof(Form1).GetField("port", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).IsOpen;

        /// <summary>Pumps the form's messages (and so its Invoke calls) until done or 5 s.</summary>
        protected void PumpUntil(Func<bool> done, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checks done() once more after the loop, so a condition met on the last pass still
            // passes and a timeout fails with the log.
            Assert.True(done(), "timed out; log:\n" + Log);
        }

        protected void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The limit is one second longer than the wait, so the timeout can never fire before
            // the time is up.
            PumpUntil(() => watch.ElapsedMilliseconds >= milliseconds, milliseconds + 1000);
        }

        /// <summary>Starts the controller stand-in (or another python3 program given the same
        /// arguments), types its path into "Nazwa portu" and clicks POŁĄCZ.</summary>
        protected void Connect(int light = 512, string program = "stubs/device.py")
        {
            device = Process.Start(new ProcessStartInfo("python3", $"{program} {devicePath} {light}")
            { WorkingDirectory = Root, UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the program prints its ready line, so the device path exists before the
            // form tries to open it.
            device.StandardOutput.ReadLine();
            Find<ComboBox>("port_name").Text = devicePath;
            Click("port_connect");
            Assert.True(PortOpen, Log);
        }

        /// <summary>Checks ZEGAR and waits for the controller's first clock reading.</summary>
        protected void ShowControllerClock()
        {
            Check("gettimeclock", true);
            // "00:00:00" is the label's starting text, so any other value means a reading has
            // arrived.
            PumpUntil(() => Text("timeclock") != "00:00:00");
        }

        /// <summary>Asserts that a shown "HH:MM:SS" is this machine's time plus offset, within 2 s.</summary>
        protected static void AssertNow(TimeSpan offset, string shown)
        {
            double difference = (TimeSpan.Parse(shown) - DateTime.Now.TimeOfDay - offset).TotalSeconds;
            // Folds the difference into -43200..43200 so a midnight wrap counts as small: shown
            // 00:00:01 with now 23:59:59 gives -86398, which becomes 2.
            difference = ((difference % 86400) + 86400 + 43200) % 86400 - 43200;
            Assert.True(Math.Abs(difference) <= 2, shown + " is " + difference + " s off");
        }
    }

    public class StartTests : FormTests
    {
        [Fact]
        public void StartListsThePortsAndBothZoneListsAtUtc()
        {
            Assert.Equal(System.IO.Ports.SerialPort.GetPortNames(), Find<ComboBox>("port_name").Items.Cast<string>());
            Assert.Equal("BRAK POŁĄCZENIA", Status);
            foreach (string name in new[] { "curtz", "goaltz" })
            {
                ComboBox zones = Find<ComboBox>(name);
                // Both zone lists have 39 entries and start at UTC +00:00.
                Assert.Equal(39, zones.Items.Count);
                Assert.Equal("UTC +00:00", zones.SelectedItem);
            }
        }
    }
}
