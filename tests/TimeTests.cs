/*
 * Tests the time sources against real clocks: this machine's time, internet time from a local SNTP
 * server, and the device clock. They also test sending either time to the device and the zone
 * difference applied between the current and goal zones. AssertNow compares each shown time with
 * the expected time, within a small tolerance. The static constructor runs stubs/sntp-server.sh
 * once before any test in the class and waits for it to finish.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ClockSetter.Tests
{
    public class TimeTests : FormTests
    {
        static TimeTests()
        {
            Process.Start(new ProcessStartInfo("bash", "stubs/sntp-server.sh") { WorkingDirectory = Root, UseShellExecute = false }).WaitForExit();
        }

        void UseZone(string goal)
        {
            Find<ComboBox>("goaltz").SelectedItem = goal;
            // Checking strefalicz applies the difference between the goal zone and the current
            // zone, which starts at UTC +00:00.
            Check("strefalicz", true);
        }

        void GetInternetTime()
        {
            Find<ComboBox>("webtimeserver").Text = "127.0.0.1";
            Check("gettimeweb", true);
            PumpUntil(() => Text("timeweb") != "00:00:00");
        }

        [Fact]
        public void SystemTimeShowsItsDifferenceFromTheControllerClockAndMovesWithTheZone()
        {
            Connect();
            ShowControllerClock();
            Check("gettimesystem", true);
            PumpUntil(() => Text("timesys") != "00:00:00");
            AssertNow(TimeSpan.Zero, Text("timesys"));
            UseZone("UTC +01:00");
            Pump(300);
            AssertNow(TimeSpan.FromHours(1), Text("timesys"));
            // One hour is 3600 s; the range allows the same two seconds of drift as AssertNow.
            Assert.InRange(TimeSpan.Parse(Text("clockminsys")).TotalSeconds, 3598, 3602);
            Assert.Equal(Color.Red, Find<Label>("clockminsys").ForeColor);
        }

        [Fact]
        public void SendSystemTimeSetsTheControllerClock()
        {
            Connect();
            ShowControllerClock();
            UseZone("UTC +02:00");
            Click("syssend");
            // Waits only for the hour to change, since the seconds keep moving while the send
            // completes.
            PumpUntil(() => Text("timeclock").StartsWith(DateTime.Now.AddHours(2).ToString("HH")));
            AssertNow(TimeSpan.FromHours(2), Text("timeclock"));
        }

        [Fact]
        public void InternetTimeComesFromTheServer()
        {
            GetInternetTime();
            Assert.Contains("POBRANO CZAS: serwer 127.0.0.1", Log);
            AssertNow(TimeSpan.Zero, Text("timeweb"));
        }

        [Fact]
        public void InternetTimeWithoutAServerOrAnswerOnlyLogs()
        {
            Find<ComboBox>("webtimeserver").Text = "";
            Check("gettimeweb", true);
            PumpUntil(() => !Find<CheckBox>("gettimeweb").Checked);
            Assert.Contains("BŁĄD: BRAK SERWERA!", Log);
            Find<ComboBox>("webtimeserver").Text = "127.0.0.2"; // chrony listens on 127.0.0.1 alone
            Check("gettimeweb", true);
            // The longer limit leaves time for the unanswered query to time out.
            PumpUntil(() => !Find<CheckBox>("gettimeweb").Checked, 8000);
            // The negative lookahead requires an error other than the missing-server message.
            Assert.Matches("------\nBŁĄD: (?!BRAK SERWERA)", Log);
            Assert.Equal("00:00:00", Text("timeweb"));
        }

        [Fact]
        public void SendInternetTimeSetsTheControllerClock()
        {
            Connect();
            ShowControllerClock();
            Find<ComboBox>("curtz").SelectedItem = "UTC +12:45";
            UseZone("UTC -12:00"); // 24:45 back, so always past 00:00
            GetInternetTime();
            // The goal minus the current zone is -12:00 - 12:45 = -24:45, which AssertNow folds to
            // 45 minutes back.
            TimeSpan offset = new TimeSpan(-24, -45, 0);
            AssertNow(offset, Text("timeweb"));
            Click("websend");
            PumpUntil(() => Text("timeclock").StartsWith((DateTime.Now + offset).ToString("HH:mm")));
            AssertNow(offset, Text("timeclock"));
        }

        [Fact]
        public void ZoneDifferenceIsGoalMinusCurrent()
        {
            Find<ComboBox>("curtz").SelectedItem = "UTC +01:00";
            Find<ComboBox>("goaltz").SelectedItem = "UTC +05:45";
            // The difference is goal minus current: +05:45 - +01:00 = +04:45, and -03:30 - +00:00
            // = -03:30.
            Assert.Equal("+04:45", Text("tztimedif"));
            Find<ComboBox>("curtz").SelectedItem = "UTC +00:00";
            Find<ComboBox>("goaltz").SelectedItem = "UTC -03:30";
            Assert.Equal("-03:30", Text("tztimedif"));
        }
    }
}
