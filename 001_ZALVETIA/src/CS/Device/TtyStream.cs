using System;
using System.IO;
using System.Runtime.InteropServices;

namespace CS.Device
{
    /// <summary>
    /// A terminal device (Unix only) opened raw through libc, for ports Mono's SerialPort can't
    /// open: it sets the DTR/RTS lines on open, which a pseudo-terminal (a virtual serial port)
    /// refuses. Read waits at most ReadTimeout ms and then throws TimeoutException, like SerialPort.
    /// </summary>
    internal class TtyStream : Stream
    {
        [StructLayout(LayoutKind.Sequential)]
        struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int poll(ref PollFd fds, uint nfds, int timeout);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);

        /// <summary>
        /// O_NOCTTY keeps the opened terminal from becoming the controlling terminal of this
        /// process, so a hang-up on it cannot signal the program.
        /// </summary>
        const int O_RDWR = 2, O_NOCTTY = 0x100, POLLIN = 1;
        int fd;
        /// <summary>
        /// In milliseconds, handed straight to poll: 0 returns at once and a negative value waits
        /// without limit.
        /// </summary>
        public int ReadTimeout = 100;

        public TtyStream(string path)
        {
            fd = open(path, O_RDWR | O_NOCTTY);
            if (fd < 0)
                throw new IOException("Cannot open " + path + " (errno " + Marshal.GetLastWin32Error() + ")");
            // 256 bytes gives the native termios struct room. Only libc reads or writes its
            // layout, never this class.
            byte[] termios = new byte[256];
            // If the device gives no attributes, it is used in its current mode and the open still
            // succeeds. The result of tcsetattr is not checked.
            if (tcgetattr(fd, termios) == 0)
            {
                // Raw mode: no line editing, echo or character translation, so bytes pass through
                // unchanged.
                cfmakeraw(termios);
                // 0 is TCSANOW, so the raw mode applies at once.
                tcsetattr(fd, 0, termios);
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (fd < 0)
                throw new ObjectDisposedException("TtyStream");
            PollFd p = new PollFd { fd = fd, events = POLLIN };
            // Only a result of 0 counts as a timeout.
            if (poll(ref p, 1, ReadTimeout) == 0)
                throw new TimeoutException();
            // The native call takes the array from its start, so data is read into a scratch array
            // and copied to offset.
            byte[] buf = new byte[count];
            int n = (int)read(fd, buf, (IntPtr)count);
            // End of file (0) and an error (-1) both throw.
            if (n <= 0)
                throw new IOException("Read failed on the terminal device");
            Array.Copy(buf, 0, buffer, offset, n);
            return n;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            byte[] buf = new byte[count];
            // Copied to index 0 for the same reason as in Read. A short write counts as a failure
            // and is not retried.
            Array.Copy(buffer, offset, buf, 0, count);
            if (fd < 0 || (int)write(fd, buf, (IntPtr)count) != count)
                throw new IOException("Write failed on the terminal device");
        }

        protected override void Dispose(bool disposing)
        {
            // fd is set to -1 after closing, so a second Dispose does nothing and Read, Write and
            // CanRead see the stream as closed.
            if (fd >= 0)
                close(fd);
            fd = -1;
            base.Dispose(disposing);
        }

        public override bool CanRead { get { return fd >= 0; } }
        public override bool CanWrite { get { return fd >= 0; } }
        public override bool CanSeek { get { return false; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        /// <summary>
        /// Nothing is buffered here; Write goes straight to the device.
        /// </summary>
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}
