/*
 * Tests the serial link between Form1 and stubs/device.py: connecting and disconnecting, which
 * controls unlock, the logged traffic, reading and sending the six configuration fields, reading
 * the light level, recovering from a garbled line, and the clock display on demand. The logged
 * traffic shows the requests the form writes: "1" to read the configuration, "2" for the light
 * level and "3" followed by the values to send a configuration. Each test connects to its own
 * device.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ClockSetter.Tests
{
    public class LinkTests : FormTests
    {
        /// <summary>
        /// The order matches the reply: values 500, 20, 2200 and 700 become 500, 20, 22, 00, 07,
        /// 00, each time split into hours and minutes.
        /// </summary>
        static readonly string[] ConfigFields = { "daylight", "nightlight", "nightstart_h", "nightstart_m", "nightstop_h", "nightstop_m" };

        string[] Config => ConfigFields.Select(Text).ToArray();

        void ReadConfig()
        {
            // Blanking every field first makes the wait mean a fresh read, not values left over
            // from an earlier one.
            foreach (string name in ConfigFields) { Find<TextBox>(name).Text = ""; }
            Click("getconf");
            PumpUntil(() => Text("nightstop_m") != "");
        }

        [Fact]
        public void ConnectOpensThePortAndABadBaudOnlyLogs()
        {
            // Both the baud rate and the path are invalid, so connecting must only log an error
            // and leave the port closed.
            Find<TextBox>("port_speed").Text = "fast";
            Find<ComboBox>("port_name").Text = "/dev/null/none";
            Click("port_connect");
            Assert.Contains("ERROR:", Log);
            Assert.False(PortOpen);
            Assert.True(Find<Button>("port_connect").Enabled);
            Assert.Equal("BRAK POŁĄCZENIA", Status);
            Find<TextBox>("port_speed").Text = "115200";
            Connect();
            Assert.StartsWith("POŁĄCZONO Z PORTEM", Status);
            Assert.False(Find<Button>("port_connect").Enabled);
            Assert.True(Find<Button>("getconf").Enabled && Find<CheckBox>("gettimeclock").Enabled);
        }

        [Fact]
        public void DisconnectClosesThePortAndLocksTheControls()
        {
            Connect();
            ReadConfig();
            Check("gettimeclock", true);
            Click("port_disconnect");
            Assert.False(PortOpen);
            Assert.Equal("BRAK POŁĄCZENIA", Status);
            Assert.False(Find<CheckBox>("gettimeclock").Checked);
            Assert.False(Find<Button>("getconf").Enabled || Find<Button>("setconf").Enabled || Find<TextBox>("daylight").Enabled);
            Assert.True(Find<Button>("port_connect").Enabled);
        }

        [Fact]
        public void PortLogShowsAndHidesTheTraffic()
        {
            Connect();
            Click("port_peek");
            Assert.True(Find<GroupBox>("COMpeek").Visible);
            ReadConfig();
            // One "1" request gets four reply lines, and both times arrive as single numbers.
            Assert.Contains("out:1\nin:1\nin:500\nin:20\nin:2200\nin:700\n", Log);
            Click("port_peek");
            Assert.False(Find<GroupBox>("COMpeek").Visible);
        }

        [Fact]
        public void ReadConfigurationFillsAndUnlocksTheFields()
        {
            Connect();
            Assert.False(Find<Button>("setconf").Enabled);
            ReadConfig();
            Assert.Equal(new[] { "500", "20", "22", "00", "07", "00" }, Config);
            Assert.True(ConfigFields.All(name => Find<TextBox>(name).Enabled) && Find<Button>("setconf").Enabled);
        }

        [Fact]
        public void SendConfigurationClampsResetsAndIsKeptByTheController()
        {
            Connect();
            ReadConfig();
            // Light levels are clamped into 0..1024, while an out-of-range hour or minute (25, 75)
            // reverts to the value read before (22, 00).
            string[] typed = { "2000", "-5", "25", "30", "06", "75" };
            for (int i = 0; i < typed.Length; i++) { Find<TextBox>(ConfigFields[i]).Text = typed[i]; }
            Click("setconf");
            string[] sent = { "1024", "0", "22", "30", "06", "00" };
            Assert.Equal(sent, Config);
            // Each field is zero-padded to four digits after the "3": 1024, 0000, 2230, 0600.
            Assert.Contains("out:31024000022300600\n", Log);
            // Reading back the configuration proves the device stored the sent values.
            ReadConfig();
            Assert.Equal(sent, Config);

            Find<TextBox>("nightlight").Text = "dark";
            Click("setconf");
            Assert.Contains("ERROR:", Log);
            // A non-numeric value logs an error and sends nothing, so only the first "out:3" line
            // appears.
            Assert.Single(Log.Split('\n'), line => line.StartsWith("out:3"));
        }

        [Fact]
        public void ReadLightLevelShowsTheControllersReading()
        {
            Connect(light: 345);
            Click("getcurrent");
            PumpUntil(() => Text("current") == "345");
        }

        [Fact]
        public void AGarbledLineOnlyLogsAndTheNextReadingStillShows()
        {
            // The inline script opens a raw pty, links it at the device path, prints its ready
            // line, waits for one request byte, replies with a garbled line before the real one,
            // then sleeps so the pty stays open.
            Connect(light: 345, program: "-c \"import os,sys,time,tty; m,s=os.openpty(); tty.setraw(s); os.symlink(os.ttyname(s),sys.argv[1]); " +
                "print(flush=True); os.read(m,1); os.write(m,b'x?\\n2\\n'+sys.argv[2].encode()+b'\\n'); time.sleep(60)\"");
            Click("getcurrent");
            PumpUntil(() => Text("current") == "345");
            // The garbled line is logged as an error after a separator line, and the later value
            // still reaches the label.
            Assert.Contains("out:2\n----------\nERROR: ", Log);
        }

        [Fact]
        public void ClockOnDemandStartsAndStops()
        {
            Connect();
            ShowControllerClock();
            AssertNow(TimeSpan.Zero, Text("timeclock"));
            Check("gettimeclock", false);
            // The first wait lets any pending update settle; an unchanged label after the second
            // proves the polling stopped.
            Pump(1200);
            string stopped = Text("timeclock");
            Pump(1500);
            Assert.Equal(stopped, Text("timeclock"));
        }

        [Fact]
        public void ClosingTheWindowClosesThePort()
        {
            Connect();
            form.Close();
            // Closing the window alone must close the port.
            Assert.False(PortOpen);
        }
    }
}
