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
        /// <summary>
        /// Held while rx reads, so that close waits for it: under Mono a read still waiting when
        /// the port closes would go on to read whatever file is opened next under its handle.
        /// </summary>
        static readonly object reading = new object();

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
            // Taken out of use first, so that the receive loop stops reading and close waits for
            // one read at most.
            if (dispose) serialPort = null;
            lock (reading) sp.Close();
            if (dispose) sp.Dispose();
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
                lock (reading) return sp.ReadLine().TrimEnd('\r');
            }
            catch (Exception)
            {
                // No line in time, or the port was closed or dropped while waiting.
                return "";
            }
        }
    }
}
