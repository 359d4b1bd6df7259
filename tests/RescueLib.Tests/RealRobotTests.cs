using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using CS.Base.RobotDesign;
using CS.Device;
using CS.Rescue.Lib;
using Xunit;

namespace RescueLib.Tests
{
    /// <summary>
    /// The real robot over a serial port: a pseudo-terminal pair stands in for the robot, the test
    /// reads and writes its master side.
    /// </summary>
    public class RealRobotTests
    {
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int read(int fd, byte[] buf, IntPtr n);
        [DllImport("libc")] static extern int write(int fd, byte[] buf, IntPtr n);
        [DllImport("libc")] static extern int close(int fd);

        /// <summary>
        /// Polls the non-blocking master up to 200 times, sleeping 10 ms after each empty read, so
        /// it gives up after about 2 s and returns whatever arrived. The result can be shorter than
        /// count, or longer when one read brings more.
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

        static void WriteMaster(int fd, string s)
        {
            byte[] b = Encoding.ASCII.GetBytes(s);
            write(fd, b, (IntPtr)b.Length);
        }

        /// <summary>
        /// Four components are added, and only the main wheel uses pin 13.
        /// </summary>
        static RE_Interface Robot()
        {
            RE_Interface rdi = new RE_Interface();
            foreach (COMPONENT_ENUM c in new[] { COMPONENT_ENUM.MainWheel, COMPONENT_ENUM.Distance, COMPONENT_ENUM.COMPASS_BLUE, COMPONENT_ENUM.Unknown })
            {
                RE_Component rc = new RE_Component();
                rc.Component = c;
                rc.Pin1 = c == COMPONENT_ENUM.MainWheel ? PIN_ENUM.PIN13 : PIN_ENUM.PIN1;
                rdi.Components.Add(rc);
            }
            return rdi;
        }

        [Fact]
        public void RealRobotConnectsDrivesAndParsesPackets()
        {
            // The non-blocking flag lets read return at once rather than hang the test when the
            // robot sends nothing.
            int master = posix_openpt(2 | 0x100 | 0x800); // O_RDWR | O_NOCTTY | O_NONBLOCK
            Assert.True(master >= 0);
            // The slave side can be opened only after grant and unlock, and its ptsname path is
            // the port the bot opens.
            grantpt(master);
            unlockpt(master);
            ComPara para = new ComPara();
            para.PortName = Marshal.PtrToStringAnsi(ptsname(master));
            para.BaudRate = 115200;
            try
            {
                WheelBot_Real bot = new WheelBot_Real("Blue real", para, "012345", Robot());
                Assert.True(bot.Connect());
                Assert.True(bot.bConnected);

                bot.SetSpeed(23, -10);
                Assert.Equal("<!012345V7845!>", ReadMaster(master, 15));

                // State packet: mode 1, playing, AI state 5, teleport 2, robot time 3.
                WriteMaster(master, "<!012345pA10105" + "2B03!>");
                // Waits up to 3 s for the bot to mark the link as communicating before its parsed
                // state is read.
                for (int i = 0; i < 300 && !bot.bCommunicating; i++) Thread.Sleep(10);
                int wait = 0;
                Assert.Equal(PlayState.Playing, bot.GetPlayState(ref wait));
                Assert.Equal(2, bot.GetTeleport());
                Assert.Equal(5, bot.AI_MyState);

                // Sensor packet: two values for three sensors (the time sensor keeps its own).
                WriteMaster(master, "<!012345s21209!><!012345s2120!>");
                int[] data = null;
                // Polls up to 3 s until the second packet's first value shows up.
                for (int i = 0; i < 300; i++)
                {
                    bot.GetData(out data);
                    if (data[0] == 66) break;
                    Thread.Sleep(10);
                }
                Assert.Equal(new[] { 66, 9, 300 }, data);

                bot.Pause();
                // Game state frame: packet id '1', mode 1, game 0, paused (2), two unused bytes.
                Assert.Equal("<!012345P1102!>\0\0", ReadMaster(master, 17));
                Assert.Equal(0, bot.Close());
                Assert.False(bot.bConnected);
                // After closing, a speed command must not reach the port, so ReadMaster waits its
                // full 2 s and gets nothing.
                bot.SetSpeed(1, 1);
                Assert.Equal("", ReadMaster(master, 1));
            }
            finally
            {
                // Closing in finally releases the pseudo-terminal even when an assertion fails.
                close(master);
            }
        }
    }
}
