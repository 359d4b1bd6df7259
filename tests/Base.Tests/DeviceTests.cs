using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using CS.Base.Doc;
using CS.Device;
using Xunit;

namespace Base.Tests
{
    [Collection("CurrentDirectory")]
    public class DeviceTests
    {
        // A pseudo-terminal pair stands in for the robot: CsDevManager opens the slave path, the
        // test reads and writes the master side.
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int read(int fd, byte[] buf, IntPtr n);
        [DllImport("libc")] static extern int write(int fd, byte[] buf, IntPtr n);
        [DllImport("libc")] static extern int close(int fd);

        /// <summary>
        /// Polls the non-blocking master up to 200 times, 10 ms apart (about 2 s). It may return
        /// fewer than count characters, or an empty string.
        /// </summary>
        static string ReadMaster(int fd, int count)
        {
            string got = "";
            byte[] buf = new byte[256];
            for (int i = 0; i < 200 && got.Length < count; i++)
            {
                int n = read(fd, buf, (IntPtr)buf.Length);
                if (n > 0) got += Encoding.ASCII.GetString(buf, 0, n);
                else Thread.Sleep(10);
            }
            return got;
        }

        static ComPara OpenPty(out int master)
        {
            master = posix_openpt(2 | 0x100 | 0x800); // O_RDWR | O_NOCTTY | O_NONBLOCK
            Assert.True(master >= 0);
            // The slave path cannot be opened until both grantpt and unlockpt have run.
            grantpt(master);
            unlockpt(master);
            ComPara para = new ComPara();
            para.PortName = Marshal.PtrToStringAnsi(ptsname(master));
            para.BaudRate = 115200;
            return para;
        }

        [Fact]
        public void RobotLinkFramesPacketsByRobotID()
        {
            int master;
            ComPara para = OpenPty(out master);
            try
            {
                string got1 = null, got2 = null;
                var ready = new ManualResetEventSlim();
                Assert.True(CsDevManager.Open(para, "ROB001", p => { got1 = new string(p); ready.Set(); }));
                // Both robots share the one pty; each frame goes to the handler whose ID follows
                // "<!".
                Assert.True(CsDevManager.Open(para, "ROB002", p => got2 = new string(p)));

                // The leading junk is skipped. The trailing partial frame for ROB002 must wait for
                // the rest of it in the next write.
                byte[] frame = Encoding.ASCII.GetBytes("xx<!ROB001p0120!><!ROB0");
                write(master, frame, (IntPtr)frame.Length);
                Assert.True(ready.Wait(3000));
                Assert.Equal("p0120", got1);
                Assert.Null(got2);
                frame = Encoding.ASCII.GetBytes("02s0!>");
                write(master, frame, (IntPtr)frame.Length);
                // ROB002's handler sets no event, so got2 is polled.
                for (int i = 0; i < 300 && got2 == null; i++) Thread.Sleep(10);
                Assert.Equal("s0", got2);

                CsDevManager.Send(para, "<!ROB001S!>".ToCharArray());
                Assert.Equal("<!ROB001S!>", ReadMaster(master, 11));

                Assert.Equal(0, CsDevManager.Close(para, "ROB001"));
                // A second Close on the same ID returns -1. Once both IDs are closed, Send writes
                // nothing.
                Assert.Equal(-1, CsDevManager.Close(para, "ROB001"));
                Assert.Equal(0, CsDevManager.Close(para, "ROB002"));
                CsDevManager.Send(para, "<!ROB002S!>".ToCharArray());
                Assert.Equal("", ReadMaster(master, 1));
            }
            finally
            {
                close(master);
            }
        }

        [Fact]
        public void UnpluggedPortIsReportedOnceAndClosed()
        {
            int master;
            ComPara para = OpenPty(out master);
            Assert.True(CsDevManager.Open(para, "ROB003", p => { }));
            Assert.Equal(0, CsDevManager.DetectUnplug());
            close(master);
            // DetectUnplug reports the pty number, but at least 1 (so /dev/pts/0 gives 1), and
            // only once; the link is already closed by then.
            int n = int.Parse(para.PortName.Substring("/dev/pts/".Length));
            Assert.Equal(Math.Max(n, 1), CsDevManager.DetectUnplug());
            Assert.Equal(0, CsDevManager.DetectUnplug());
            Assert.Equal(-1, CsDevManager.Close(para, "ROB003"));
        }

        [Fact]
        public void OpenFailsForMissingPort()
        {
            ComPara para = new ComPara();
            para.PortName = "/dev/no-such-port";
            Assert.False(CsDevManager.Open(para, "ROB009", p => { }));
        }

        [Fact]
        public void CompetitionLogWritesEventsAndRobotArchive()
        {
            string folder = CompetitionLog.LogFolder;
            // The folder is emptied so only this test's files are counted.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            CompetitionLog.Add("Red Game Start:Score = 0");
            CompetitionLog.Save(true);
            // Saving twice must still give one file with one matching line.
            CompetitionLog.Save(true);
            string archive = "Team ID: T1\r\nAIFile: a.dll\r\n";
            // The robot archive is written to Robot7_*.txt exactly as passed.
            CompetitionLog.Save(7, ref archive);

            string[] logs = Directory.GetFiles(folder, "Competition_*.txt");
            Assert.Single(logs);
            string[] lines = File.ReadAllLines(logs[0]);
            Assert.Single(lines, l => l.EndsWith("  Red Game Start:Score = 0"));
            Assert.Equal(archive, File.ReadAllText(Directory.GetFiles(folder, "Robot7_*.txt")[0]));
        }
    }
}
