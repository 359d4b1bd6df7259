// Stand-in for Windows' taskkill.exe, which these machines lack. The control programs start
// "taskkill.exe /f /im <image name>" from their working folder (StandIns.targets places this exe
// there; Mono runs it) to end every process running that image. It ends them at once, as /F
// asks; without /F it does the same, since no window here can be asked to close. A program Mono
// runs shows as the runtime's process, so its image is the .exe named on its command line.
// Exit code 0 when a process was ended, 128 when none matched, as taskkill.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace TaskKill
{
    static class Program
    {
        static int Main(string[] args)
        {
            List<string> images = new List<string>();
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (string.Equals(args[i], "/IM", StringComparison.OrdinalIgnoreCase))
                    images.Add(args[++i]);
            }
            int result = 0;
            foreach (string image in images)
            {
                bool bFound = false;
                foreach (Process p in Process.GetProcesses())
                {
                    if (p.Id == Process.GetCurrentProcess().Id || !RunsImage(p, image))
                        continue;
                    bFound = true;
                    try
                    {
                        p.Kill();
                        p.WaitForExit(2000);
                        Console.WriteLine("SUCCESS: The process \"" + image + "\" with PID " + p.Id + " has been terminated.");
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine("ERROR: The process \"" + image + "\" with PID " + p.Id + " could not be terminated: " + e.Message);
                    }
                }
                if (!bFound)
                {
                    Console.Error.WriteLine("ERROR: The process \"" + image + "\" not found.");
                    result = 128;
                }
            }
            return result;
        }

        // The image is matched without case, with or without its ".exe" (a program started by its
        // bare name runs from a file without extension).
        static bool RunsImage(Process p, string image)
        {
            string bare = image.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) ? image.Substring(0, image.Length - 4) : image;
            foreach (string name in ImageNames(p))
            {
                if (string.Equals(name, image, StringComparison.OrdinalIgnoreCase) || string.Equals(name, bare, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        static IEnumerable<string> ImageNames(Process p)
        {
            string name = null;
            try { name = p.ProcessName; } catch (Exception) { }
            if (name != null) yield return name;
            string[] cmd = null;
            try { cmd = File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0'); } catch (Exception) { }
            if (cmd == null || !Path.GetFileName(cmd[0]).StartsWith("mono", StringComparison.Ordinal))
                yield break;
            // mono [runtime options] program.exe [program arguments]
            for (int i = 1; i < cmd.Length; i++)
            {
                if (!cmd[i].StartsWith("-", StringComparison.Ordinal))
                {
                    yield return Path.GetFileName(cmd[i].Replace('\\', '/'));
                    yield break;
                }
            }
        }
    }
}
