using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Base.Tests")]

namespace CS.Base.Doc
{
    /// <summary>
    /// Log of a competition: the game events the control program adds (time-stamped, kept until
    /// saved) and the per-robot archives of recorded robot data. Each save appends to a text file
    /// in LogFolder named after the time of saving.
    /// </summary>
    public static class CompetitionLog
    {
        static readonly List<string> Records = new List<string>();
        static readonly object Sync = new object();

        /// <summary>
        /// Folder the log files go to.
        /// </summary>
        internal static string LogFolder
        {
            get { return CSF.Get(CSFolder.CSRS_User) + "Log" + Path.DirectorySeparatorChar; }
        }

        public static void Add(string info)
        {
            lock (Sync)
            {
                Records.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  " + info);
            }
        }

        /// <summary>
        /// Writes the events added so far (if any) to Competition_&lt;time&gt;.txt; with bClear they
        /// are then dropped, so the next game's log starts empty.
        /// </summary>
        public static void Save(bool bClear)
        {
            lock (Sync)
            {
                if (Records.Count == 0)
                    return;
                Write("Competition_", string.Join("\r\n", Records) + "\r\n");
                if (bClear)
                    Records.Clear();
            }
        }

        /// <summary>
        /// Writes a robot's archive (team, AI file and one line of recorded data per update) to
        /// Robot&lt;entityID&gt;_&lt;time&gt;.txt. A robot with no archive writes nothing.
        /// </summary>
        public static void Save(int entityID, ref string archive)
        {
            if (archive == null)
                return;
            lock (Sync)
            {
                Write("Robot" + entityID.ToString() + "_", archive);
            }
        }

        static void Write(string prefix, string text)
        {
            Directory.CreateDirectory(LogFolder);
            File.AppendAllText(LogFolder + prefix + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt", text);
        }
    }
}
