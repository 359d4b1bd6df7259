using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Xunit;

namespace WinApi.Tests
{
    // The Windows calls and outside programs the control programs' main windows use on start and
    // close, declared and started as the code does (008/010 DRANEBEXSimForm, ControlForm,
    // MapSelectForm, ScoreBoardForm; 003 RE_MusicPlayer), on the stand-ins this build places.
    [Collection("CurrentDirectory")]
    public class WinApiTests
    {
        delegate bool WindowEnumProc(IntPtr hwnd, IntPtr lparam);
        [StructLayout(LayoutKind.Sequential)]
        struct RECT { public int Left, Top, Right, Bottom; }

        [DllImport("User32.dll")]
        static extern bool MoveWindow(IntPtr handle, int x, int y, int width, int height, bool redraw);
        [DllImport("user32.dll")]
        static extern bool EnumChildWindows(IntPtr hwnd, WindowEnumProc func, IntPtr lParam);
        [DllImport("user32.dll")]
        static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern int SendMessageInt(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        static extern int DeleteMenu(IntPtr hMenu, int nPosition, int wFlags);
        [DllImport("user32.dll")]
        static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        [DllImport("kernel32.dll", ExactSpelling = true)]
        static extern IntPtr GetConsoleWindow();
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        static extern int ShowWindow(IntPtr hwnd, int nCmdShow);
        [DllImport("user32.dll")]
        static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        static extern bool GetWindowRect(IntPtr hWnd, ref RECT lpRect);
        [DllImport("user32.dll")]
        static extern IntPtr FindWindow(string sClassName, string sAppName);
        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        static extern long mciSendString(string strCommand, StringBuilder strReturn, int iReturnLength, IntPtr hwndCallback);

        [Fact]
        public void WindowCallsFindNoWindowAndDoNotThrow()
        {
            bool bEnumerated = false;
            Assert.False(EnumChildWindows(new IntPtr(1), (h, l) => bEnumerated = true, IntPtr.Zero));
            Assert.False(bEnumerated);
            Assert.False(MoveWindow(IntPtr.Zero, 0, 0, 10, 10, true));
            Assert.Equal(0, SendMessage(IntPtr.Zero, 0x112, new IntPtr(0xF030), IntPtr.Zero));
            Assert.Equal(0, SendMessageInt(IntPtr.Zero, 0xA1, 2, 0));
            Assert.Equal(0, DeleteMenu(GetSystemMenu(GetConsoleWindow(), false), 0xF060, 0));
            Assert.Equal(0, ShowWindow(GetConsoleWindow(), 2));
            Assert.False(ReleaseCapture());
            RECT r = new RECT { Left = 5, Bottom = 7 };
            Assert.False(GetWindowRect(FindWindow(null, "CoSpaceRobot Studio"), ref r));
            Assert.Equal(0, r.Left + r.Bottom);
            Assert.True(GetDeviceCaps(IntPtr.Zero, 10) > 0);    // VERTRES: the display's height
            Assert.Equal(0L, mciSendString("play MediaFile", null, 0, IntPtr.Zero));
        }

        [Fact]
        public void RobotConsoleStartsByNameAndTaskKillEndsIt()
        {
            string dir = Path.GetDirectoryName(typeof(WinApiTests).Assembly.Location);
            string saved = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                Assert.True(File.Exists("CSBotBlue-Console.exe"));
                Process console = new Process();
                console.StartInfo = new ProcessStartInfo { FileName = "CSBotBlue-Console", WindowStyle = ProcessWindowStyle.Minimized };
                console.Start();
                Thread.Sleep(1000);
                Assert.False(console.HasExited);

                Process kill = new Process();
                kill.StartInfo = new ProcessStartInfo { FileName = "taskkill.exe", Arguments = " /f /im \"CSBotBlue-Console.exe\"", WindowStyle = ProcessWindowStyle.Hidden };
                kill.Start();
                Assert.True(kill.WaitForExit(20000));
                Assert.Equal(0, kill.ExitCode);
                Assert.True(console.WaitForExit(5000));
            }
            finally
            {
                Environment.CurrentDirectory = saved;
            }
        }
    }
}
