using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace CS.Device
{
    /// <summary>
    /// The serial ports present on this machine. There is no USB enumeration here: the list is
    /// every port name SerialPort.GetPortNames() gives, USB or not.
    /// </summary>
    public static class ComPortInfo
    {
        static List<string> _Ports = new List<string>();
        static readonly object Sync = new object();

        /// <summary>
        /// Refreshes the list and returns a copy of it.
        /// </summary>
        public static List<string> GetCOMPortUSB()
        {
            Update_COMPortsInfo();
            lock (Sync)
            {
                return new List<string>(_Ports);
            }
        }

        public static void Update_COMPortsInfo()
        {
            string[] names = SerialPort.GetPortNames();
            Array.Sort(names, StringComparer.Ordinal);
            lock (Sync)
            {
                _Ports = new List<string>(names);
            }
        }

        /// <summary>
        /// The port list from the last update, one port a line.
        /// </summary>
        public static string HID_Info
        {
            get
            {
                lock (Sync)
                {
                    if (_Ports.Count == 0)
                        return "No COM port found.";
                    return "COM ports:\r\n" + string.Join("\r\n", _Ports);
                }
            }
        }
    }
}
