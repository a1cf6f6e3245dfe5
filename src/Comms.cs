using System;
using System.IO.Ports;

namespace COMMS
{
    /// <summary>
    /// The one serial port of the terminal. The UI thread opens, closes and sends; the receive
    /// thread reads.
    /// </summary>
    public static class Comms
    {
        static SerialPort serialPort;

        public static bool open(string port, string baudrate)
        {
            try
            {
                SerialPort sp = new SerialPort(port, int.Parse(baudrate));
                // rx waits this long for a line before it gives up with "".
                sp.ReadTimeout = 500;
                sp.Open();
                serialPort = sp;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void close(bool dispose)
        {
            SerialPort sp = serialPort;
            if (sp == null) return;
            sp.Close();
            if (dispose)
            {
                sp.Dispose();
                serialPort = null;
            }
        }

        public static bool IsOpen()
        {
            SerialPort sp = serialPort;
            return sp != null && sp.IsOpen;
        }

        public static void tx(string text)
        {
            SerialPort sp = serialPort;
            if (sp != null && sp.IsOpen)
            {
                sp.WriteLine(text);
            }
        }

        public static string rx()
        {
            SerialPort sp = serialPort;
            try
            {
                return sp.ReadLine().TrimEnd('\r');
            }
            catch (Exception)
            {
                // No line in time, or the port was closed or dropped while waiting.
                return "";
            }
        }
    }
}
