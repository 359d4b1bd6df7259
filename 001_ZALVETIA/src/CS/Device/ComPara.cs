/*
 * Holds one serial port's settings: parity, data bits, stop bits, read and write timeouts, port
 * name, baud rate, buffer sizes and the DTR and RTS flags. Each property reads or writes its own
 * private field, with nothing else in between. The Description and Category attributes label each
 * setting and sort it into a Basic or Advanced group for display in a property grid. Because this
 * is a struct, a copy has its own values, so setting a property on a copy leaves the original
 * unchanged.
 */
using System;
using System.IO.Ports;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace CS.Device
{
    /// <summary>
    /// Serializable lets formatters save every field; a default instance has zero baud rate, data
    /// bits and buffer sizes and a null port name until each is set.
    /// </summary>
    [Serializable ()]
    public struct ComPara
    {
        /// <summary>
        /// The setters store values without any range checks, so zero or negative integers reach
        /// these fields unchanged.
        /// </summary>
        private Parity _Parity;
        private int _DataBits;
        private StopBits _StopBits;
        private int _WriteTimeout;
        private int _ReadTimeout;
        private string _PortName;
        private int _BaudRate;
        private int _WriteBufferSize;
        private int _ReadBufferSize;
        private Boolean _DtrEnable;
        private Boolean _RtsEnable;
        [DescriptionAttribute("The scheme for pariting each receieved byte and making each transmitted byte.")]
        [CategoryAttribute("Basic")]
        public Parity Parity
        {
            set { _Parity = value; }
            get { return _Parity; }
        }
        [DescriptionAttribute("The number of data bits per transmitted/receieved byte.")]
        [CategoryAttribute("Basic")]
        public int DataBits
        {
            set { _DataBits = value; }
            get { return _DataBits; }
        }
        [DescriptionAttribute("The number of stop bits per transmitted/receieved byte.")]
        [CategoryAttribute("Basic")]
        public StopBits StopBits
        {
            set { _StopBits = value; }
            get { return _StopBits; }
        }
        [DescriptionAttribute("The write time out in milliseconds.")]
        [CategoryAttribute("Advanced")]
        public int WriteTimeout
        {
            set { _WriteTimeout = value; }
            get { return _WriteTimeout; }
        }
        [DescriptionAttribute("The read time out in milliseconds.")]
        [CategoryAttribute("Advanced")]
        public int ReadTimeout
        {
            set { _ReadTimeout = value; }
            get { return _ReadTimeout; }
        }
        /// <summary>
        /// ReadOnly(true) only stops editing in a property grid; code can still change the port
        /// name through the setter.
        /// </summary>
        [DescriptionAttribute("The name of communication port to open.")]
        [ReadOnlyAttribute(true)]
        public string PortName
        {
            set { _PortName = value; }
            get { return _PortName; }
        }
        [DescriptionAttribute("The baud rate to use on this port.")]
        [CategoryAttribute("Basic")]
        public int BaudRate
        {
            set { _BaudRate = value; }
            get { return _BaudRate; }
        }
        [DescriptionAttribute("The size of write buffer in bytes. This is maxium number of read bytes which can be buffered.")]
        [CategoryAttribute("Advanced")]
        public int WriteBufferSize
        {
            set { _WriteBufferSize = value; }
            get { return _WriteBufferSize; }
        }
        [DescriptionAttribute("The size of read buffer in bytes. This is maxium number of bytes which can be queued for read.")]
        [CategoryAttribute("Advanced")]
        public int ReadBufferSize
        {
            set { _ReadBufferSize = value; }
            get { return _ReadBufferSize; }
        }
        [DescriptionAttribute("Whether to enable the Data Terminal Ready (RTS) line during communication.")]
        [CategoryAttribute("Advanced")]
        public Boolean DtrEnable
        {
            // MarshalAs U1 makes interop pass the flag as a single byte rather than the default
            // four-byte Win32 BOOL.
            [param: MarshalAs(UnmanagedType.U1)]
            set { _DtrEnable = value; }
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _DtrEnable; }
        }
        [DescriptionAttribute("Whether to enable the Request to Send (RTS) line during communication.")]
        [CategoryAttribute("Advanced")]
        public Boolean RtsEnable
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set { _RtsEnable = value; }
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _RtsEnable; }
        }
    }
}
