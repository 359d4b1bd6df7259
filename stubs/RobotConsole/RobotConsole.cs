// Stand-in for the robot AI console programs CSBotBlue-Console and CSBotRed-Console, outside
// programs that host a team's AI and that the control programs start by name from their working
// folder (StandIns.targets places this exe there under both names). The console's link to the
// control program is a named memory map, which Mono does not share between processes, so this
// stand-in hosts nothing: it runs until it is killed or the program that started it ends (under
// Mono the control program cannot find it by name to kill it on close).
using System.IO;
using System.Threading;

namespace RobotConsole
{
    static class Program
    {
        static void Main()
        {
            int parent = ParentId();
            while (parent > 1 && ParentId() == parent)
                Thread.Sleep(500);
        }

        // Field 4 of /proc/self/stat, after the command name in parentheses. When the parent ends,
        // the process is handed to another parent.
        static int ParentId()
        {
            string stat = File.ReadAllText("/proc/self/stat");
            return int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
        }
    }
}
