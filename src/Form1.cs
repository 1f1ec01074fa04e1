/*
 * A Windows Forms window that talks to a clock and backlight device over a serial port and
 * compares the device's time with the system clock and with a time fetched over SNTP. Buttons
 * write one-character commands or fixed-length frames ("1", "2", "4", "3" plus 16 digits, "5" plus
 * HHMMSS). port_DataReceived runs on the serial port's event thread, reads newline-ended integers,
 * stores them in fields and passes display updates to the UI thread with Invoke. Those fields
 * (configuration, hour/min/sec and devicetime) are the state shared by the serial thread, the two
 * timer tick handlers and the send buttons. The zone boxes set timezonemod, which the system and
 * web time paths add when strefalicz is checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Net.Sockets;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Keeps all program state in fields. The serial thread writes them and the UI thread reads
    /// them, and Invoke is the hand-off point between the two.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Last integer read from the port. It is set on the serial thread just before each waiting
        /// Invoke of update, which prints it.
        /// </summary>
        int data;
        /// <summary>
        /// daylight_value and nightlight_value are clamped to 0..1024 when setconf_Click reads them
        /// from the text boxes.
        /// </summary>
        int daylight_value;
        int nightlight_value;
        int light_value;
        /// <summary>
        /// nightstart_value and nightstop_value hold a time as one HHMM integer, so 22:30 is 2230
        /// and 07:00 is 700.
        /// </summary>
        int nightstart_value;
        int nightstop_value;
        /// <summary>
        /// Case 4 of port_DataReceived writes these one at a time, and u_time reads them only after
        /// all three have arrived.
        /// </summary>
        int hour = 0;
        int min = 0;
        int sec = 0;
        TimeSpan devicetime; // hour, min and sec as u_time last showed them, for the time ticks
        /// <summary>
        /// Server time of day from the last SNTP fetch, in whole seconds.
        /// </summary>
        TimeSpan recivedtime;
        /// <summary>
        /// Local time of day at that fetch. The web time is recivedtime plus the local time elapsed
        /// since whenrecived.
        /// </summary>
        TimeSpan whenrecived;
        /// <summary>
        /// Goal zone offset minus current zone offset, set by curtz_SelectedIndexChanged.
        /// </summary>
        TimeSpan timezonemod;
        bool gottime = false; //Czy pobrano czas z Internetu?

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created in InitializeComponent with DataReceived wired to port_DataReceived. Its name
        /// and speed are taken from the UI on connect.
        /// </summary>
        private SerialPort port;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button port_disconnect;
        private System.Windows.Forms.Button port_connect;
        private System.Windows.Forms.TextBox port_speed;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button getcurrent;
        private System.Windows.Forms.Button setconf;
        private System.Windows.Forms.Button getconf;
        private System.Windows.Forms.TextBox current;
        private System.Windows.Forms.TextBox nightlight;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox daylight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button port_peek;
        private System.Windows.Forms.GroupBox COMpeek;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel portstatus;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox nightstop_m;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox nightstop_h;
        private System.Windows.Forms.TextBox nightstart_m;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox nightstart_h;
        private System.Windows.Forms.CheckBox gettimeclock;
        private System.Windows.Forms.Label timeclock;
        private System.Windows.Forms.CheckBox gettimeweb;
        private System.Windows.Forms.CheckBox gettimesystem;
        private System.Windows.Forms.Timer gettimesystem_ovf;
        private System.Windows.Forms.Label timeweb;
        private System.Windows.Forms.Label timesys;
        private System.Windows.Forms.Label clockminsys;
        private System.Windows.Forms.Button syssend;
        private System.Windows.Forms.Timer gettimeweb_ovf;
        private System.Windows.Forms.Button websend;
        private System.Windows.Forms.Label clockminweb;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox strefalicz;
        private System.Windows.Forms.ComboBox curtz;
        private System.Windows.Forms.ComboBox goaltz;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label tztimedif;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox webtimeserver;
        private System.Windows.Forms.ComboBox port_name;

        /// <summary>
        /// Fills both zone lists with the same entries and selects the first serial port, if there
        /// is one.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            
            // Strefy czasowe
            curtz.Items.Add("UTC -12:00");
            curtz.Items.Add("UTC -11:00");
            curtz.Items.Add("UTC -10:00");
            curtz.Items.Add("UTC -09:30");
            curtz.Items.Add("UTC -09:00");
            curtz.Items.Add("UTC -08:00");
            curtz.Items.Add("UTC -07:00");
            curtz.Items.Add("UTC -06:00");
            curtz.Items.Add("UTC -05:00");
            curtz.Items.Add("UTC -04:30");
            curtz.Items.Add("UTC -04:00");
            curtz.Items.Add("UTC -03:30");
            curtz.Items.Add("UTC -03:00");
            curtz.Items.Add("UTC -02:00");
            curtz.Items.Add("UTC -01:00");
            curtz.Items.Add("UTC +00:00");
            curtz.Items.Add("UTC +01:00");
            curtz.Items.Add("UTC +02:00");
            curtz.Items.Add("UTC +03:00");
            curtz.Items.Add("UTC +03:30");
            curtz.Items.Add("UTC +04:00");
            curtz.Items.Add("UTC +04:30");
            curtz.Items.Add("UTC +05:00");
            curtz.Items.Add("UTC +05:30");
            curtz.Items.Add("UTC +05:45");
            curtz.Items.Add("UTC +06:00");
            curtz.Items.Add("UTC +06:30");
            curtz.Items.Add("UTC +07:00");
            curtz.Items.Add("UTC +08:00");
            curtz.Items.Add("UTC +09:00");
            curtz.Items.Add("UTC +09:30");
            curtz.Items.Add("UTC +10:00");
            curtz.Items.Add("UTC +10:30");
            curtz.Items.Add("UTC +11:00");
            curtz.Items.Add("UTC +11:30");
            curtz.Items.Add("UTC +12:00");
            curtz.Items.Add("UTC +12:45");
            curtz.Items.Add("UTC +13:00");
            curtz.Items.Add("UTC +14:00");

            // Setting SelectedItem raises curtz_SelectedIndexChanged, which reads both boxes. Once
            // goaltz below is also set to UTC +00:00, timezonemod is computed as zero.
            curtz.SelectedItem = "UTC +00:00";

            goaltz.Items.Add("UTC -12:00");
            goaltz.Items.Add("UTC -11:00");
            goaltz.Items.Add("UTC -10:00");
            goaltz.Items.Add("UTC -09:30");
            goaltz.Items.Add("UTC -09:00");
            goaltz.Items.Add("UTC -08:00");
            goaltz.Items.Add("UTC -07:00");
            goaltz.Items.Add("UTC -06:00");
            goaltz.Items.Add("UTC -05:00");
            goaltz.Items.Add("UTC -04:30");
            goaltz.Items.Add("UTC -04:00");
            goaltz.Items.Add("UTC -03:30");
            goaltz.Items.Add("UTC -03:00");
            goaltz.Items.Add("UTC -02:00");
            goaltz.Items.Add("UTC -01:00");
            goaltz.Items.Add("UTC +00:00");
            goaltz.Items.Add("UTC +01:00");
            goaltz.Items.Add("UTC +02:00");
            goaltz.Items.Add("UTC +03:00");
            goaltz.Items.Add("UTC +03:30");
            goaltz.Items.Add("UTC +04:00");
            goaltz.Items.Add("UTC +04:30");
            goaltz.Items.Add("UTC +05:00");
            goaltz.Items.Add("UTC +05:30");
            goaltz.Items.Add("UTC +05:45");
            goaltz.Items.Add("UTC +06:00");
            goaltz.Items.Add("UTC +06:30");
            goaltz.Items.Add("UTC +07:00");
            goaltz.Items.Add("UTC +08:00");
            goaltz.Items.Add("UTC +09:00");
            goaltz.Items.Add("UTC +09:30");
            goaltz.Items.Add("UTC +10:00");
            goaltz.Items.Add("UTC +10:30");
            goaltz.Items.Add("UTC +11:00");
            goaltz.Items.Add("UTC +11:30");
            goaltz.Items.Add("UTC +12:00");
            goaltz.Items.Add("UTC +12:45");
            goaltz.Items.Add("UTC +13:00");
            goaltz.Items.Add("UTC +14:00");

            goaltz.SelectedItem = "UTC +00:00";

            // Porty COM on start
            try
            {
                // With no ports, ports[0] throws and the empty catch leaves port_name without
                // items, so the user has to type a name.
                string[] ports = SerialPort.GetPortNames();
                foreach (string port in ports) { port_name.Items.Add(port); }
                port_name.SelectedItem = ports[0];
            }
            catch { }

        }

        /// <summary>
        /// Opens the port with the typed name and speed. A failure, such as non-numeric speed text
        /// or a port already in use, is logged and leaves every button as it was, since the
        /// enabling steps come after Open.
        /// </summary>
        private void port_connect_Click(object sender, EventArgs e)  // Obsługa przycisku CONNECT
        {
            try
            {
                port.PortName = port_name.Text;
                port.BaudRate = Convert.ToInt32(port_speed.Text);
                port.Open();
                port_connect.Enabled = false;
                port_disconnect.Enabled = true;
                // setconf stays disabled here. u_daynight enables it only after a configuration
                // reply has filled the boxes.
                getconf.Enabled = true;
                getcurrent.Enabled = true;
                richTextBox1.AppendText("Otwarto port " + port.PortName + " z prędkością " + port.BaudRate + "\n");
                portstatus.Text = "POŁĄCZONO Z PORTEM " + port.PortName + ", PRĘDKOŚĆ " + port.BaudRate;
                portstatus.Image = WindowsFormsApplication1.Properties.Resources.connect;
                gettimeclock.Enabled = true;
                websend.Enabled = true;
                syssend.Enabled = true;

            }
            catch (Exception failed)
            {
                richTextBox1.AppendText("----------\nERROR: " + failed.Message + "\n----------\n");
            }
        }

        /// <summary>
        /// Closes the port if it is open and disables every control that needs the device,
        /// including the configuration boxes. Those boxes are enabled again only by the next
        /// configuration reply.
        /// </summary>
        private void port_disconnect_Click(object sender, EventArgs e)   // Obsługa przycisku CLOSE
        {
            try
            {
                if (port.IsOpen)
                {
                    // Unchecking raises gettimeclock_CheckedChanged, which writes "4" while the
                    // port is still open. The 50 ms pause gives that byte time to go out before
                    // Close.
                    if (gettimeclock.Checked) { gettimeclock.Checked = false; Thread.Sleep(50); } //Oddaj im MCU ostatnie 50ms
                    port.Close();
                }
                daylight.Enabled = false;
                nightlight.Enabled = false;
                nightstart_h.Enabled = false;
                nightstart_m.Enabled = false;
                nightstop_h.Enabled = false;
                nightstop_m.Enabled = false;
                port_disconnect.Enabled = false;
                port_connect.Enabled = true;
                getconf.Enabled = false;
                setconf.Enabled = false;
                getcurrent.Enabled = false;
                richTextBox1.AppendText("Rozłączono");
                portstatus.Text = "BRAK POŁĄCZENIA";
                portstatus.Image = WindowsFormsApplication1.Properties.Resources.noconnect;
                gettimeclock.Enabled = false;
                websend.Enabled = false;
                syssend.Enabled = false;

            }
            catch(Exception failed)
            {
                richTextBox1.AppendText("----------\nERROR: " + failed.Message + "\n----------\n");
            }
        }

        /// <summary>
        /// Runs through Invoke, which waits for it, so data still holds the value the serial thread
        /// just stored. The added text scrolls the log through richTextBox1_TextChanged.
        /// </summary>
        private void update(object sender, EventArgs e) =>  // Aktualizowanie podglądu portu
            richTextBox1.Text+= "in:" + data.ToString() + "\n";
        

        /// <summary>
        /// Shows the four configuration values. Each HHMM integer is padded to four digits and
        /// split, so 700 becomes "0700", which gives 07 and 00. The first reply also enables the
        /// edit boxes and setconf.
        /// </summary>
        private void u_daynight(object sender, EventArgs e) //Aktualizowanie konfiguracji w textboxach
        {
            daylight.Text = daylight_value.ToString();
            nightlight.Text = nightlight_value.ToString();
            nightstart_h.Text = nightstart_value.ToString().PadLeft(4,'0').Substring(0,2);
            nightstart_m.Text = nightstart_value.ToString().PadLeft(4,'0').Substring(2,2);
            nightstop_h.Text = nightstop_value.ToString().PadLeft(4, '0').Substring(0, 2);
            nightstop_m.Text = nightstop_value.ToString().PadLeft(4, '0').Substring(2, 2);
            if (daylight.Enabled == false)
            {
                daylight.Enabled = true;
                nightlight.Enabled = true;
                nightstart_h.Enabled = true;
                nightstart_m.Enabled = true;
                nightstop_h.Enabled = true;
                nightstop_m.Enabled = true;
                setconf.Enabled = true;
            }
        }

        private void u_current(object sender, EventArgs e) // Aktualizowanie obecnej jasności otoczenia
        {
            current.Text = light_value.ToString();
        }

        /// <summary>
        /// Formats the device clock as HH:MM:SS and stores the same reading in devicetime, which
        /// both timers compare against.
        /// </summary>
        private void u_time(object sender, EventArgs e) // Aktualizowanie zegara
        {
            timeclock.Text = hour.ToString().PadLeft(2,'0') + ":" + min.ToString().PadLeft(2,'0') + ":" + sec.ToString().PadLeft(2, '0');
            devicetime = new TimeSpan(hour, min, sec);
        }

        /// <summary>
        /// Runs on the serial port's event thread, so every control change goes through Invoke. The
        /// first line is a type code: codes 1, 2 and 4 are followed by 4, 1 and 3 more integer
        /// lines, and any other code is only echoed.
        /// </summary>
        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e) // Zbieranie danych i rozpoznawanie typu
        {
            // ReadLine blocks until a newline. A line that is not an Int16 (text, or a value above
            // 32767) is logged and dropped, and the next line is then taken as a new type code.
            try { data = Convert.ToInt16(port.ReadLine()); }
            catch (Exception failed)
            {
                this.Invoke(new Action(() => richTextBox1.AppendText("----------\nERROR: " + failed.Message + "\n----------\n")));
                return;
            }
            this.Invoke(new EventHandler(update));

            switch (data) //Ustawienie zmiennej konfiguracyjnej 
            {
                case 1:
                    try
                    {
                        // Spins on this thread until the next byte arrives, and then ReadLine
                        // waits for the rest of the line. Each value is echoed through data and
                        // update before the next one is read.
                        while(port.BytesToRead == 0) { }
                        daylight_value = Convert.ToInt16(port.ReadLine());
                        data = daylight_value;
                        this.Invoke(new EventHandler(update));
                        while (port.BytesToRead == 0) { }
                        nightlight_value = Convert.ToInt16(port.ReadLine());
                        data = nightlight_value;
                        this.Invoke(new EventHandler(update));
                        while (port.BytesToRead == 0) { }
                        nightstart_value = Convert.ToInt16(port.ReadLine());
                        data = nightstart_value;
                        this.Invoke(new EventHandler(update));
                        while (port.BytesToRead == 0) { }
                        nightstop_value = Convert.ToInt16(port.ReadLine());
                        data = nightstop_value;
                        this.Invoke(new EventHandler(update));
                        // The boxes are refreshed only after all four values are stored. If a line
                        // fails to parse, the fields read so far keep their new values and the
                        // boxes stay unchanged.
                        this.Invoke(new EventHandler(u_daynight));
                    }
                    catch (Exception failed)
                    {
                        this.Invoke(new Action(() => richTextBox1.AppendText("----------\nERROR: " + failed.Message + "\n----------\n")));
                    }

                    break;

                case 2:
                    try
                    {
                        
                        while (port.BytesToRead == 0) { }
                        light_value = Convert.ToInt16(port.ReadLine());
                        data = light_value;
                        this.Invoke(new EventHandler(update));
                        this.Invoke(new EventHandler(u_current));
                    }
                    catch (Exception failed)
                    {
                        this.Invoke(new Action(() => richTextBox1.AppendText("----------\nERROR: " + failed.Message + "\n----------\n")));
                    }
                    break;

                case 4:
                    try
                    {
                        while (port.BytesToRead == 0) { }
                        // hour, min and sec change one at a time here. The timers therefore use
                        // devicetime, which u_time sets only after all three are in.
                        hour = Convert.ToInt16(port.ReadLine());
                        data = hour;
                        this.Invoke(new EventHandler(update));
                        while (port.BytesToRead == 0) { }
                        min = Convert.ToInt16(port.ReadLine());
                        data = min;
                        this.Invoke(new EventHandler(update));
                        while (port.BytesToRead == 0) { }
                        sec = Convert.ToInt16(port.ReadLine());
                        data = sec;
                        this.Invoke(new EventHandler(update));
                        this.Invoke(new EventHandler(u_time));
                    }
                    catch (Exception failed)
                    {
                        this.Invoke(new Action(() => richTextBox1.AppendText("----------\nERROR: " + failed.Message + "\n----------\n")));
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes a bare "1" with no line ending. Case 1 of port_DataReceived reads the reply.
        /// </summary>
        private void getconf_Click(object sender, EventArgs e) // PRZYCISK DO UZYSKANIA KONFIGURACJI (OUT:1)
        {
            if(port.IsOpen)
            {
                port.Write("1");
                richTextBox1.AppendText("out:1\n");
            }
        }

        /// <summary>
        /// Writes "2". The reading comes back through case 2 and u_current.
        /// </summary>
        private void getcurrent_Click(object sender, EventArgs e) // PRZYCISK DO UZYSKANIA AKTUALNEJ JASNOŚCI (OUT:2)
        {
            if (port.IsOpen)
            {
                port.Write("2");
                richTextBox1.AppendText("out:2\n");
            }
        }

        /// <summary>
        /// Reads, corrects and sends the configuration as one 17-character frame. Out-of-range
        /// entries are corrected in the boxes themselves, so they show what was sent. A non-numeric
        /// entry throws into the catch, and nothing is written.
        /// </summary>
        private void setconf_Click(object sender, EventArgs e) // WYSYŁANIE KONFIGU (OUT:3)
        {
            try
            {

            daylight_value = Convert.ToInt16(daylight.Text);
            // Clamped to 0..1024 so that each level fits in four digits.
            if (daylight_value > 1024) { daylight_value = 1024; daylight.Text = daylight_value.ToString(); }
            if (daylight_value < 0) { daylight_value = 0; daylight.Text = daylight_value.ToString(); }
            nightlight_value = Convert.ToInt16(nightlight.Text);
            if (nightlight_value > 1024) { nightlight_value = 1024; nightlight.Text = nightlight_value.ToString(); }
            if (nightlight_value < 0) { nightlight_value = 0; nightlight.Text = nightlight_value.ToString(); }
            int test = Convert.ToInt16(nightstart_h.Text);
            // An hour outside 0..23 becomes 22 for the start or 07 for the stop, and a minute
            // outside 0..59 becomes 00. The box is then parsed again.
            if (test > 23 || test < 0) { nightstart_h.Text = "22"; }
            // Stored as HHMM, so 22 and 30 give 22*100 + 30 = 2230.
            nightstart_value = Convert.ToInt16(nightstart_h.Text)*100;
            test = Convert.ToInt16(nightstart_m.Text);
            if (test > 59 || test < 0) { nightstart_m.Text = "00"; }
            nightstart_value += Convert.ToInt16(nightstart_m.Text);
            test = Convert.ToInt16(nightstop_h.Text);
            if (test > 23 || test < 0) { nightstop_h.Text = "07"; }
            nightstop_value = Convert.ToInt16(nightstop_h.Text) * 100;
            test = Convert.ToInt16(nightstop_m.Text);
            if (test > 59 || test < 0) { nightstop_m.Text = "00"; }
            nightstop_value += Convert.ToInt16(nightstop_m.Text);

            // The frame is "3" followed by daylight, nightlight, night start and night stop, four
            // digits each; 800, 50, 22:30 and 07:00 give "30800005022300700". After the checks
            // above each part lies between 0 and 2359, so the length is 17 whenever this point is
            // reached.
            string proto = "3";
            proto += daylight_value.ToString().PadLeft(4,'0');
            proto += nightlight_value.ToString().PadLeft(4, '0');
            proto += nightstart_value.ToString().PadLeft(4, '0');
            proto += nightstop_value.ToString().PadLeft(4, '0');
            if (proto.Length == 17 && port.IsOpen)
            {
                // Sent without a line ending, like the other commands.
                port.Write(proto);
                richTextBox1.Text += "out:" + proto + "\n";
            }
            }
            catch (Exception failed)
            {
                richTextBox1.AppendText("----------\nERROR: " + failed.Message + "\n----------\n");
            }

        }

        //Obsluga suwaka
        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Runs after every AppendText or Text += on the log and moves the caret to the end, so
            // the newest line stays in view.
            this.richTextBox1.SelectionStart = this.richTextBox1.Text.Length;
            // scroll it automatically
            this.richTextBox1.ScrollToCaret();
        }

        /// <summary>
        /// Closes the port when the window closes, if it is still open.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e) // ZAMYKANIE PORTU PRZY ZAMIYKANIU PROGRAMU
        {
            if(port.IsOpen) { port.Close(); }
        }

        /// <summary>
        /// Shows or hides the group that holds the serial log.
        /// </summary>
        private void port_peek_Click(object sender, EventArgs e)
        {
            if(COMpeek.Visible)
            {
                COMpeek.Visible = false;
            }
            else
            {
                COMpeek.Visible = true;
            }
        }


        /// <summary>
        /// Writes "4" on every change, checked or unchecked, but only while the port is open.
        /// Replies that start with 4 are read by case 4 of port_DataReceived.
        /// </summary>
        private void gettimeclock_CheckedChanged(object sender, EventArgs e) // PRZYCISK DO WŁĄCZANIA/WYŁĄCZANIA ZEGARA NA ŻĄDANIE (OUT:4)
        {
            if(port.IsOpen)
            {
                port.Write("4");
            }
        }

        /// <summary>
        /// Starts or stops gettimesystem_ovf. InitializeComponent sets no interval for it, so it
        /// ticks at the Timer default.
        /// </summary>
        private void gettimesystem_CheckedChanged(object sender, EventArgs e) // WŁĄCZANIE I WYŁĄCZANIE SYSTEMU CZASU
        {
            if (gettimesystem.Checked)
            {
                gettimesystem_ovf.Enabled = true;
            }
            else
            {
                gettimesystem_ovf.Enabled = false;
            }
        }

        /// <summary>
        /// Starts or stops gettimeweb_ovf. gottime is not reset here, so checking the box again
        /// reuses the earlier fetch, and the server is asked again only after a failure has cleared
        /// gottime.
        /// </summary>
        private void gettimeweb_CheckedChanged(object sender, EventArgs e) // WŁĄCZANIE I WYŁĄCZANIE SYSTEMU CZASU Z INTERNETU
        {
            if (gettimeweb.Checked)
            {
                gettimeweb_ovf.Enabled = true;
            }
            else
            {
                gettimeweb_ovf.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the system time, shifted by timezonemod when strefalicz is checked, and how far
        /// the device clock is from it.
        /// </summary>
        private void gettimesystem_ovf_Tick(object sender, EventArgs e) // OBSŁUGA SYSTEMU CZASU
        {
            try {
                if (gettimesystem.Checked)
                {

                    DateTime time = DateTime.Now;
                    // The offset can cross midnight. DateTime handles the day change, and only the
                    // time of day is used below.
                    if(strefalicz.Checked) { time += timezonemod; }

                    timesys.Text = time.Hour.ToString().PadLeft(2, '0') + ":" + time.Minute.ToString().PadLeft(2, '0') + ":" + time.Second.ToString().PadLeft(2, '0');
                    TimeSpan timeoftwo = new TimeSpan(time.Hour, time.Minute, time.Second);
                    // Device time minus system time. hour, min and sec are written one at a time
                    // by the serial thread, so the last whole clock reading from the device is
                    // taken from devicetime; it is 0 until one arrives. All components of a
                    // TimeSpan share one sign, so Math.Abs on each gives the magnitude. For
                    // example, device 12:00:00 against system 12:01:30 gives -00:01:30, shown as
                    // 00:01:30.
                    timeoftwo = devicetime - timeoftwo;
                    // Red means the device is behind the system time; green means it is ahead or
                    // equal.
                    if (timeoftwo.Hours < 0 || timeoftwo.Minutes < 0 || timeoftwo.Seconds < 0)
                    { 
                        clockminsys.ForeColor = Color.Red; 
                    } 
                    else 
                    { 
                        clockminsys.ForeColor = Color.Green; 
                    }
                    clockminsys.Text = Math.Abs(timeoftwo.Hours).ToString().PadLeft(2, '0') + ":" + Math.Abs(timeoftwo.Minutes).ToString().PadLeft(2, '0') + ":" + Math.Abs(timeoftwo.Seconds).ToString().PadLeft(2, '0');
                }
            }
            catch (Exception failed)
            {
                richTextBox1.AppendText("----------\nERROR: " + failed.Message + "\n----------\n");
            }
        }

        /// <summary>
        /// Sends the system time as "5" plus HHMMSS, timed to go out at the start of the second it
        /// carries.
        /// </summary>
        private void syssend_Click(object sender, EventArgs e) // WYSYŁANIE CZASU Z SYSTEMU (OUT:5)
        {
            try
            {
                string proto = "5";
                DateTime time = DateTime.Now;
                if (strefalicz.Checked) { time += timezonemod; }
                // One second is added, and the loop below waits until the local clock reaches that
                // second. At 12:00:05.3 the frame is "5120006", and it is sent at about
                // 12:00:06.0.
                time += new TimeSpan(0, 0, 1);
                proto += time.Hour.ToString().PadLeft(2, '0') + time.Minute.ToString().PadLeft(2, '0') + time.Second.ToString().PadLeft(2, '0');
                while (DateTime.Now.Second == (time.Second - 1)) { }
                // Hour, minute and second are each padded to two digits, so the frame is 7
                // characters and the check here depends only on the port state.
                if (proto.Length == 7 && port.IsOpen)
                {
                    port.Write(proto);
                    richTextBox1.AppendText("out: " + proto + "\n");
                }
            }
            catch (Exception failed)
            {
                richTextBox1.AppendText("----------\nERROR: " + failed.Message + "\n----------\n");
            }
        }

        /// <summary>
        /// The first tick after the timer is enabled fetches the server time once. Later ticks only
        /// extrapolate from it using the local clock.
        /// </summary>
        private void gettimeweb_ovf_Tick(object sender, EventArgs e) // OBSŁUGA SYSTEMU CZASU Z INTERNETU
        {
                if (!gottime)
                {
                if (webtimeserver.Text == string.Empty) //Sprawdź, czy nazwa serwera jest poprawna
                {
                    richTextBox1.AppendText("------\nBŁĄD: BRAK SERWERA!\n------\n");
                    // An empty server name turns web time off again by stopping the timer and
                    // unchecking the box.
                    gettimeweb_ovf.Enabled = false;
                    gottime = false;
                    gettimeweb.Checked = false;
                }
                else
                {
                    try
                    {
                        // The client is built from the server name typed or picked in
                        // webtimeserver, and its TransmitTimestamp is taken as the server time.
                        SNTPClient client = new SNTPClient(webtimeserver.Text); //Utwórz połączenie SNTP do serwera webtimeserver
                        client.Connect(5000, false); //Połącz z serwerem SNTP
                        richTextBox1.AppendText("------\nPOBRANO CZAS: " +
                            "serwer " + webtimeserver.Text +
                            ", pobrany czas " + client.TransmitTimestamp.Hour + ":" + client.TransmitTimestamp.Minute + ":" + client.TransmitTimestamp.Second + "\n------\n");
                        DateTime now = DateTime.Now; //Aktualny czas w celu określenia dokładnie kiedy dostaliśmy czas.
                        // Both times are cut to whole seconds of the day and read after Connect
                        // returns, so the delay between the server's stamp and this moment is not
                        // counted.
                        recivedtime = new TimeSpan(client.TransmitTimestamp.Hour, client.TransmitTimestamp.Minute, client.TransmitTimestamp.Second);
                        whenrecived = new TimeSpan(now.Hour, now.Minute, now.Second);
                        // From here on the web time is derived locally in the else branch.
                        gottime = true;
                    }
                    catch (Exception failed)
                    {
                        richTextBox1.AppendText("------\nBŁĄD: " + failed.Message + "\n------\n");
                        // A failed fetch stops the timer and unchecks the box, and gottime stays
                        // false so the next enable fetches again.
                        gettimeweb_ovf.Enabled = false;
                        gottime = false;
                        gettimeweb.Checked = false;
                    }
                }
                }
                else
                {
                try
                {
                    //Wyliczanie aktualnego czasu na podstawie dostraczonego czasu z serwera
                    DateTime controltime = DateTime.Now;
                    TimeSpan worktime = new TimeSpan(controltime.Hour, controltime.Minute, controltime.Second);
                    // Server time plus the local time elapsed since the fetch. If 12:00:00 was
                    // fetched at local 11:58:30 and it is now 11:59:00, the result is 12:00:30.
                    worktime = recivedtime + (worktime - whenrecived);
                    if (strefalicz.Checked) { worktime += timezonemod; }
                    // A negative zone can take the sum below 00:00; it wraps into 0..24 h, as the
                    // DateTime of the system time does.
                    worktime = DateTime.Today.Add(worktime).TimeOfDay;
                    //Aktualizowanie wskaźnika czasu
                    timeweb.Text = worktime.Hours.ToString().PadLeft(2, '0') + ":" +
                        worktime.Minutes.ToString().PadLeft(2, '0') + ":" +
                        worktime.Seconds.ToString().PadLeft(2, '0');

                    worktime = devicetime - worktime; // Obliczanie różnicy między czasem z zegara a czasem z sieci
                    // Red when the device is behind the web time; green when it is ahead or equal.
                    if (worktime.Hours < 0 || worktime.Minutes < 0 || worktime.Seconds < 0)
                    {
                        clockminweb.ForeColor = Color.Red;
                    }
                    else
                    {
                        clockminweb.ForeColor = Color.Green;
                    }
                    clockminweb.Text = Math.Abs(worktime.Hours).ToString().PadLeft(2, '0') + ":" + Math.Abs(worktime.Minutes).ToString().PadLeft(2, '0') + ":" + Math.Abs(worktime.Seconds).ToString().PadLeft(2, '0');
                }
                catch (Exception failed)
                {
                    richTextBox1.AppendText("----------\nERROR: " + failed.Message + "\n----------\n");
                }
    }
        }

        /// <summary>
        /// Sends the web-derived time as "5" plus HHMMSS. It does nothing until a fetch has set
        /// gottime.
        /// </summary>
        private void websend_Click(object sender, EventArgs e) // WYSYŁANIE CZASU Z INTERNETU (OUT:5)
        {
            try
            {
                if (gottime)
                {
                    DateTime controltime = DateTime.Now;
                    TimeSpan worktime = new TimeSpan(controltime.Hour, controltime.Minute, controltime.Second);
                    worktime = recivedtime + (worktime - whenrecived);
                    if (strefalicz.Checked) { worktime += timezonemod; }
                    string proto = "5";
                    // One second ahead, to match the wait below. With the fetch in the earlier
                    // example, a click at local 11:59:00.4 builds "5120031" and sends it at about
                    // 11:59:01.0.
                    worktime += new TimeSpan(0, 0, 1);
                    // Wrapped into 0..24 h, as in gettimeweb_ovf_Tick, so the frame is always 7
                    // characters.
                    worktime = DateTime.Today.Add(worktime).TimeOfDay;
                    proto += worktime.Hours.ToString().PadLeft(2, '0') + worktime.Minutes.ToString().PadLeft(2, '0') + worktime.Seconds.ToString().PadLeft(2, '0');
                    // The server's seconds tick with the local ones, so this holds the frame until
                    // the local clock leaves the second it was worked out in.
                    while (DateTime.Now.Second == controltime.Second) { }
                    if (proto.Length == 7 && port.IsOpen)
                    {
                        port.Write(proto);
                        richTextBox1.AppendText("out: " + proto + "\n");
                    }
                }
            }
            catch (Exception failed)
            {
                richTextBox1.AppendText("----------\nERROR: " + failed.Message + "\n----------\n");
            }
        }

        /// <summary>
        /// Handles both zone boxes, so changing either one recomputes timezonemod as goal offset
        /// minus current offset and shows it with a sign and a colour.
        /// </summary>
        private void curtz_SelectedIndexChanged(object sender, EventArgs e) // OBSŁUGA SYSTEMU STREFY CZASOWEJ
        {
            try
            {
                string str1 = curtz.SelectedItem.ToString();
                string str2 = goaltz.SelectedItem.ToString();
                // For "UTC -03:30", Substring(4,3) is "-03" and the sign with Substring(8,2) is
                // "-30", so both parts count the same way. Every item must keep this exact layout.
                TimeSpan ctz = new TimeSpan(Convert.ToInt16(str1.Substring(4, 3)), Convert.ToInt16(str1.Substring(4, 1) + str1.Substring(8, 2)), 0);
                // Both offsets get the same 12 hours, which cancels out in gtz - ctz below.
                ctz += new TimeSpan(12, 0, 0);
                TimeSpan gtz = new TimeSpan(Convert.ToInt16(str2.Substring(4, 3)), Convert.ToInt16(str2.Substring(4, 1) + str2.Substring(8, 2)), 0);
                gtz += new TimeSpan(12, 0, 0);
                str2 = "";
                // From UTC +01:00 to UTC +05:45: 17:45 - 13:00 = 04:45, shown in green as
                // "+04:45". From UTC +00:00 to UTC -03:30: 08:30 - 12:00 = -03:30, with Hours -3
                // and Minutes -30, shown in red as "-03:30".
                gtz = gtz - ctz;
                if (gtz.Minutes >= 0 && gtz.Hours >= 0)
                {
                    // A zero difference gets a blank in place of a sign and black text.
                    if (gtz.Minutes == 0 && gtz.Hours == 0)
                    {
                        str2 = " ";
                        tztimedif.ForeColor = Color.Black;
                    }
                    else
                    {
                        str2 = "+";
                        tztimedif.ForeColor = Color.Green;
                    }
                }
                else
                {
                    str2 = "-";
                    tztimedif.ForeColor = Color.Red;
                }
                str2 = str2 + Math.Abs(gtz.Hours).ToString().PadLeft(2, '0') + ":";
                str2 += Math.Abs(gtz.Minutes).ToString().PadLeft(2, '0');
                tztimedif.Text = str2;
                // Used as is by the time tick handlers and the send buttons whenever strefalicz is
                // checked.
                timezonemod = gtz;

            }
            catch (Exception failed)
            {
                richTextBox1.AppendText("----------\nERROR: " + failed.Message + "\n----------\n");
            }
        }

        /// <summary>
        /// The port and both timers were created with components, so they are disposed together
        /// with it here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires the events: DataReceived goes to
        /// port_DataReceived, both zone boxes go to curtz_SelectedIndexChanged, and each timer goes
        /// to its own tick handler. Controls that need the device start disabled, and the serial
        /// log group starts hidden. The port name set here is replaced from port_name on connect.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.port = new SerialPort(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.port_peek = new System.Windows.Forms.Button();
            this.port_disconnect = new System.Windows.Forms.Button();
            this.port_connect = new System.Windows.Forms.Button();
            this.port_speed = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nightstop_m = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.nightstop_h = new System.Windows.Forms.TextBox();
            this.nightstart_m = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.nightstart_h = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.getcurrent = new System.Windows.Forms.Button();
            this.setconf = new System.Windows.Forms.Button();
            this.getconf = new System.Windows.Forms.Button();
            this.current = new System.Windows.Forms.TextBox();
            this.nightlight = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.daylight = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.COMpeek = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.websend = new System.Windows.Forms.Button();
            this.clockminweb = new System.Windows.Forms.Label();
            this.syssend = new System.Windows.Forms.Button();
            this.clockminsys = new System.Windows.Forms.Label();
            this.timeweb = new System.Windows.Forms.Label();
            this.timesys = new System.Windows.Forms.Label();
            this.gettimeweb = new System.Windows.Forms.CheckBox();
            this.gettimesystem = new System.Windows.Forms.CheckBox();
            this.gettimeclock = new System.Windows.Forms.CheckBox();
            this.timeclock = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.portstatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.gettimesystem_ovf = new System.Windows.Forms.Timer(this.components);
            this.gettimeweb_ovf = new System.Windows.Forms.Timer(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tztimedif = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.goaltz = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.curtz = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.strefalicz = new System.Windows.Forms.CheckBox();
            this.webtimeserver = new System.Windows.Forms.ComboBox();
            this.port_name = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.COMpeek.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // port
            // 
            this.port.PortName = "COM6";
            this.port.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.port_DataReceived);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.port_name);
            this.groupBox1.Controls.Add(this.port_peek);
            this.groupBox1.Controls.Add(this.port_disconnect);
            this.groupBox1.Controls.Add(this.port_connect);
            this.groupBox1.Controls.Add(this.port_speed);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(188, 132);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "POŁĄCZENIE";
            // 
            // port_peek
            // 
            this.port_peek.Location = new System.Drawing.Point(10, 100);
            this.port_peek.Name = "port_peek";
            this.port_peek.Size = new System.Drawing.Size(166, 26);
            this.port_peek.TabIndex = 6;
            this.port_peek.Text = "PODGLĄD PORTU COM";
            this.port_peek.UseVisualStyleBackColor = true;
            this.port_peek.Click += new System.EventHandler(this.port_peek_Click);
            // 
            // port_disconnect
            // 
            this.port_disconnect.Enabled = false;
            this.port_disconnect.Location = new System.Drawing.Point(99, 71);
            this.port_disconnect.Name = "port_disconnect";
            this.port_disconnect.Size = new System.Drawing.Size(77, 23);
            this.port_disconnect.TabIndex = 5;
            this.port_disconnect.Text = "ROZŁĄCZ";
            this.port_disconnect.UseVisualStyleBackColor = true;
            this.port_disconnect.Click += new System.EventHandler(this.port_disconnect_Click);
            // 
            // port_connect
            // 
            this.port_connect.Location = new System.Drawing.Point(10, 71);
            this.port_connect.Name = "port_connect";
            this.port_connect.Size = new System.Drawing.Size(83, 23);
            this.port_connect.TabIndex = 4;
            this.port_connect.Text = "POŁĄCZ";
            this.port_connect.UseVisualStyleBackColor = true;
            this.port_connect.Click += new System.EventHandler(this.port_connect_Click);
            // 
            // port_speed
            // 
            this.port_speed.Location = new System.Drawing.Point(113, 41);
            this.port_speed.Name = "port_speed";
            this.port_speed.Size = new System.Drawing.Size(63, 20);
            this.port_speed.TabIndex = 3;
            this.port_speed.Text = "115200";
            this.port_speed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Prędkość transmisji:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa portu:";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(6, 20);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(170, 192);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nightstop_m);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.nightstop_h);
            this.groupBox2.Controls.Add(this.nightstart_m);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.nightstart_h);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.getcurrent);
            this.groupBox2.Controls.Add(this.setconf);
            this.groupBox2.Controls.Add(this.getconf);
            this.groupBox2.Controls.Add(this.current);
            this.groupBox2.Controls.Add(this.nightlight);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.daylight);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(206, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(239, 213);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "KONFIGURACJA";
            // 
            // nightstop_m
            // 
            this.nightstop_m.Enabled = false;
            this.nightstop_m.Location = new System.Drawing.Point(205, 93);
            this.nightstop_m.Name = "nightstop_m";
            this.nightstop_m.Size = new System.Drawing.Size(26, 20);
            this.nightstop_m.TabIndex = 17;
            this.nightstop_m.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(190, 96);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(10, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = ":";
            // 
            // nightstop_h
            // 
            this.nightstop_h.Enabled = false;
            this.nightstop_h.Location = new System.Drawing.Point(158, 93);
            this.nightstop_h.Name = "nightstop_h";
            this.nightstop_h.Size = new System.Drawing.Size(26, 20);
            this.nightstop_h.TabIndex = 15;
            this.nightstop_h.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nightstart_m
            // 
            this.nightstart_m.Enabled = false;
            this.nightstart_m.Location = new System.Drawing.Point(205, 68);
            this.nightstart_m.Name = "nightstart_m";
            this.nightstart_m.Size = new System.Drawing.Size(26, 20);
            this.nightstart_m.TabIndex = 14;
            this.nightstart_m.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(190, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(10, 13);
            this.label8.TabIndex = 13;
            this.label8.Text = ":";
            // 
            // nightstart_h
            // 
            this.nightstart_h.Enabled = false;
            this.nightstart_h.Location = new System.Drawing.Point(158, 68);
            this.nightstart_h.Name = "nightstart_h";
            this.nightstart_h.Size = new System.Drawing.Size(26, 20);
            this.nightstart_h.TabIndex = 12;
            this.nightstart_h.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Brak podswietlenia do:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(114, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Brak podświetlenia od:";
            // 
            // getcurrent
            // 
            this.getcurrent.Enabled = false;
            this.getcurrent.Location = new System.Drawing.Point(128, 181);
            this.getcurrent.Name = "getcurrent";
            this.getcurrent.Size = new System.Drawing.Size(104, 23);
            this.getcurrent.TabIndex = 8;
            this.getcurrent.Text = "Pobierz aktualny";
            this.getcurrent.UseVisualStyleBackColor = true;
            this.getcurrent.Click += new System.EventHandler(this.getcurrent_Click);
            // 
            // setconf
            // 
            this.setconf.Enabled = false;
            this.setconf.Location = new System.Drawing.Point(128, 119);
            this.setconf.Name = "setconf";
            this.setconf.Size = new System.Drawing.Size(104, 23);
            this.setconf.TabIndex = 7;
            this.setconf.Text = "Wyślij dane";
            this.setconf.UseVisualStyleBackColor = true;
            this.setconf.Click += new System.EventHandler(this.setconf_Click);
            // 
            // getconf
            // 
            this.getconf.Enabled = false;
            this.getconf.Location = new System.Drawing.Point(10, 119);
            this.getconf.Name = "getconf";
            this.getconf.Size = new System.Drawing.Size(111, 23);
            this.getconf.TabIndex = 6;
            this.getconf.Text = "Pobierz dane";
            this.getconf.UseVisualStyleBackColor = true;
            this.getconf.Click += new System.EventHandler(this.getconf_Click);
            // 
            // current
            // 
            this.current.Enabled = false;
            this.current.Location = new System.Drawing.Point(158, 155);
            this.current.Name = "current";
            this.current.Size = new System.Drawing.Size(73, 20);
            this.current.TabIndex = 4;
            this.current.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nightlight
            // 
            this.nightlight.Enabled = false;
            this.nightlight.Location = new System.Drawing.Point(158, 42);
            this.nightlight.Name = "nightlight";
            this.nightlight.Size = new System.Drawing.Size(73, 20);
            this.nightlight.TabIndex = 4;
            this.nightlight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 158);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Aktualny odczyt:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(151, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Maksymalne podświetlenie od:";
            // 
            // daylight
            // 
            this.daylight.Enabled = false;
            this.daylight.Location = new System.Drawing.Point(158, 17);
            this.daylight.Name = "daylight";
            this.daylight.Size = new System.Drawing.Size(73, 20);
            this.daylight.TabIndex = 2;
            this.daylight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Brak podświetlenia do:";
            // 
            // COMpeek
            // 
            this.COMpeek.Controls.Add(this.richTextBox1);
            this.COMpeek.Location = new System.Drawing.Point(12, 150);
            this.COMpeek.Name = "COMpeek";
            this.COMpeek.Size = new System.Drawing.Size(188, 218);
            this.COMpeek.TabIndex = 3;
            this.COMpeek.TabStop = false;
            this.COMpeek.Text = "Podgląd portu COM";
            this.COMpeek.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.webtimeserver);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.websend);
            this.groupBox3.Controls.Add(this.clockminweb);
            this.groupBox3.Controls.Add(this.syssend);
            this.groupBox3.Controls.Add(this.clockminsys);
            this.groupBox3.Controls.Add(this.timeweb);
            this.groupBox3.Controls.Add(this.timesys);
            this.groupBox3.Controls.Add(this.gettimeweb);
            this.groupBox3.Controls.Add(this.gettimesystem);
            this.groupBox3.Controls.Add(this.gettimeclock);
            this.groupBox3.Controls.Add(this.timeclock);
            this.groupBox3.Location = new System.Drawing.Point(451, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(287, 171);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "GODZINA";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 141);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Adres serwera:";
            // 
            // websend
            // 
            this.websend.Enabled = false;
            this.websend.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.websend.Location = new System.Drawing.Point(237, 112);
            this.websend.Name = "websend";
            this.websend.Size = new System.Drawing.Size(44, 19);
            this.websend.TabIndex = 9;
            this.websend.Text = "SEND";
            this.websend.UseVisualStyleBackColor = true;
            this.websend.Click += new System.EventHandler(this.websend_Click);
            // 
            // clockminweb
            // 
            this.clockminweb.AutoSize = true;
            this.clockminweb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.clockminweb.Location = new System.Drawing.Point(234, 96);
            this.clockminweb.Name = "clockminweb";
            this.clockminweb.Size = new System.Drawing.Size(49, 13);
            this.clockminweb.TabIndex = 8;
            this.clockminweb.Text = "00:00:00";
            // 
            // syssend
            // 
            this.syssend.Enabled = false;
            this.syssend.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.syssend.Location = new System.Drawing.Point(237, 75);
            this.syssend.Name = "syssend";
            this.syssend.Size = new System.Drawing.Size(44, 19);
            this.syssend.TabIndex = 7;
            this.syssend.Text = "SEND";
            this.syssend.UseVisualStyleBackColor = true;
            this.syssend.Click += new System.EventHandler(this.syssend_Click);
            // 
            // clockminsys
            // 
            this.clockminsys.AutoSize = true;
            this.clockminsys.ForeColor = System.Drawing.SystemColors.ControlText;
            this.clockminsys.Location = new System.Drawing.Point(234, 59);
            this.clockminsys.Name = "clockminsys";
            this.clockminsys.Size = new System.Drawing.Size(49, 13);
            this.clockminsys.TabIndex = 6;
            this.clockminsys.Text = "00:00:00";
            // 
            // timeweb
            // 
            this.timeweb.AutoSize = true;
            this.timeweb.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.timeweb.Location = new System.Drawing.Point(88, 92);
            this.timeweb.Name = "timeweb";
            this.timeweb.Size = new System.Drawing.Size(151, 39);
            this.timeweb.TabIndex = 5;
            this.timeweb.Text = "00:00:00";
            // 
            // timesys
            // 
            this.timesys.AutoSize = true;
            this.timesys.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.timesys.Location = new System.Drawing.Point(88, 55);
            this.timesys.Name = "timesys";
            this.timesys.Size = new System.Drawing.Size(151, 39);
            this.timesys.TabIndex = 4;
            this.timesys.Text = "00:00:00";
            // 
            // gettimeweb
            // 
            this.gettimeweb.AutoSize = true;
            this.gettimeweb.Location = new System.Drawing.Point(6, 92);
            this.gettimeweb.Name = "gettimeweb";
            this.gettimeweb.Size = new System.Drawing.Size(81, 17);
            this.gettimeweb.TabIndex = 3;
            this.gettimeweb.Text = "INTERNET";
            this.gettimeweb.UseVisualStyleBackColor = true;
            this.gettimeweb.CheckedChanged += new System.EventHandler(this.gettimeweb_CheckedChanged);
            // 
            // gettimesystem
            // 
            this.gettimesystem.AutoSize = true;
            this.gettimesystem.Location = new System.Drawing.Point(6, 55);
            this.gettimesystem.Name = "gettimesystem";
            this.gettimesystem.Size = new System.Drawing.Size(70, 17);
            this.gettimesystem.TabIndex = 2;
            this.gettimesystem.Text = "SYSTEM";
            this.gettimesystem.UseVisualStyleBackColor = true;
            this.gettimesystem.CheckedChanged += new System.EventHandler(this.gettimesystem_CheckedChanged);
            // 
            // gettimeclock
            // 
            this.gettimeclock.AutoSize = true;
            this.gettimeclock.Enabled = false;
            this.gettimeclock.Location = new System.Drawing.Point(6, 19);
            this.gettimeclock.Name = "gettimeclock";
            this.gettimeclock.Size = new System.Drawing.Size(63, 17);
            this.gettimeclock.TabIndex = 1;
            this.gettimeclock.Text = "ZEGAR";
            this.gettimeclock.UseVisualStyleBackColor = true;
            this.gettimeclock.CheckedChanged += new System.EventHandler(this.gettimeclock_CheckedChanged);
            // 
            // timeclock
            // 
            this.timeclock.AutoSize = true;
            this.timeclock.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.timeclock.Location = new System.Drawing.Point(88, 19);
            this.timeclock.Name = "timeclock";
            this.timeclock.Size = new System.Drawing.Size(151, 39);
            this.timeclock.TabIndex = 0;
            this.timeclock.Text = "00:00:00";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.portstatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 372);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(747, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(606, 17);
            this.toolStripStatusLabel1.Spring = true;
            // 
            // portstatus
            // 
            this.portstatus.Image = WindowsFormsApplication1.Properties.Resources.noconnect;
            this.portstatus.Name = "portstatus";
            this.portstatus.Size = new System.Drawing.Size(126, 17);
            this.portstatus.Text = "BRAK POŁĄCZENIA";
            // 
            // gettimesystem_ovf
            // 
            this.gettimesystem_ovf.Tick += new System.EventHandler(this.gettimesystem_ovf_Tick);
            // 
            // gettimeweb_ovf
            // 
            this.gettimeweb_ovf.Tick += new System.EventHandler(this.gettimeweb_ovf_Tick);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tztimedif);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.goaltz);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.curtz);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.strefalicz);
            this.groupBox4.Location = new System.Drawing.Point(451, 189);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(287, 145);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "STREFA CZASOWA";
            // 
            // tztimedif
            // 
            this.tztimedif.AutoSize = true;
            this.tztimedif.Location = new System.Drawing.Point(171, 115);
            this.tztimedif.Name = "tztimedif";
            this.tztimedif.Size = new System.Drawing.Size(40, 13);
            this.tztimedif.TabIndex = 11;
            this.tztimedif.Text = "+00:00";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(76, 115);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 13);
            this.label13.TabIndex = 10;
            this.label13.Text = "Różnica czasu:";
            // 
            // goaltz
            // 
            this.goaltz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.goaltz.FormattingEnabled = true;
            this.goaltz.Location = new System.Drawing.Point(174, 72);
            this.goaltz.Name = "goaltz";
            this.goaltz.Size = new System.Drawing.Size(83, 21);
            this.goaltz.TabIndex = 9;
            this.goaltz.SelectedIndexChanged += new System.EventHandler(this.curtz_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(30, 75);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(132, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "Pożądana strefa czasowa:";
            // 
            // curtz
            // 
            this.curtz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.curtz.FormattingEnabled = true;
            this.curtz.Location = new System.Drawing.Point(174, 45);
            this.curtz.Name = "curtz";
            this.curtz.Size = new System.Drawing.Size(83, 21);
            this.curtz.TabIndex = 7;
            this.curtz.SelectedIndexChanged += new System.EventHandler(this.curtz_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(30, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(126, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Aktualna strefa czasowa:";
            // 
            // strefalicz
            // 
            this.strefalicz.AutoSize = true;
            this.strefalicz.Location = new System.Drawing.Point(9, 18);
            this.strefalicz.Name = "strefalicz";
            this.strefalicz.Size = new System.Drawing.Size(200, 17);
            this.strefalicz.TabIndex = 0;
            this.strefalicz.Text = "UWZGLĘDNIJ STREFĘ CZASOWĄ";
            this.strefalicz.UseVisualStyleBackColor = true;
            // 
            // webtimeserver
            // 
            this.webtimeserver.FormattingEnabled = true;
            this.webtimeserver.Items.AddRange(new object[] {
            "0.pl.pool.ntp.org",
            "1.pl.pool.ntp.org",
            "2.pl.pool.ntp.org",
            "3.pl.pool.ntp.org",
            "tempus1.gum.gov.pl",
            "tempus2.gum.gov.pl",
            "vega.cbk.poznan.pl",
            "ntp.itl.waw.pl",
            "ntp.elproma.com.pl"});
            this.webtimeserver.Location = new System.Drawing.Point(95, 138);
            this.webtimeserver.Name = "webtimeserver";
            this.webtimeserver.Size = new System.Drawing.Size(162, 21);
            this.webtimeserver.TabIndex = 7;
            this.webtimeserver.Text = "vega.cbk.poznan.pl";
            // 
            // port_name
            // 
            this.port_name.FormattingEnabled = true;
            this.port_name.Location = new System.Drawing.Point(113, 17);
            this.port_name.Name = "port_name";
            this.port_name.Size = new System.Drawing.Size(63, 21);
            this.port_name.TabIndex = 7;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 394);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.COMpeek);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "Form1";
            this.Text = "ClockSetter";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.COMpeek.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
