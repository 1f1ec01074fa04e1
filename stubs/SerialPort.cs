// Mono never raises System.IO.Ports.SerialPort.DataReceived. This SerialPort, which Form1's
// designer code creates, has its own DataReceived event, and its Open starts a background
// thread that raises it while bytes wait and the port is open, so Form1's handler runs.
using System.ComponentModel;
using System.IO.Ports;
using System.Threading;

namespace WindowsFormsApplication1
{
    public class SerialPort : System.IO.Ports.SerialPort
    {
        public new event SerialDataReceivedEventHandler DataReceived;

        public SerialPort(IContainer container) : base(container) { }

        public new void Open()
        {
            base.Open();
            new Thread(Watch) { IsBackground = true }.Start();
        }

        void Watch()
        {
            while (IsOpen)
            {
                try
                {
                    if (BytesToRead > 0) { DataReceived?.Invoke(this, null); }
                    else { Thread.Sleep(10); }
                }
                catch { } // a failed read must not end the watching
            }
        }
    }
}
