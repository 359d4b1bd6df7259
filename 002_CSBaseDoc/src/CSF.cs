namespace CS.Base.Doc
{
    using System;
    using System.IO;

    /// <summary>
    /// The program's folders and shared flags. The program runs in its Bin folder; the other
    /// folders sit beside it under the install root, as the code's own "..\Sys\" paths expect.
    /// </summary>
    public static class CSF
    {
        public static string CoreVersion = "1.0.0";

        public static bool bAssessment;

        public static bool bICooL;

        public static bool bPowerUser;

        public static int Assessment_CurTask;

        public static int Assessment_TotalTasks;

        /// <summary>
        /// The folder for a key, ending with a separator; created when missing, or null when it
        /// cannot be.
        /// </summary>
        public static string Get(CSFolder folder)
        {
            string root = Path.GetFullPath(Path.Combine(Environment.CurrentDirectory, ".."));
            string sub;
            switch (folder)
            {
                case CSFolder.CSRS:
                case CSFolder.CSRS_APP:
                    sub = "";
                    break;
                case CSFolder.CSRS_APP_Bin:
                    return Environment.CurrentDirectory + Path.DirectorySeparatorChar;
                case CSFolder.CSRS_APP_Sys:
                case CSFolder.System:
                    sub = "Sys";
                    break;
                case CSFolder.CSRS_APP_Gui:
                    sub = "Gui";
                    break;
                case CSFolder.CSRS_APP_MapLib:
                    sub = "MapLib";
                    break;
                case CSFolder.CSRS_APP_Field:
                    sub = "Field";
                    break;
                case CSFolder.CSRS_User:
                    sub = "User";
                    break;
                case CSFolder.CSRS_Bot:
                    sub = "Bot";
                    break;
                case CSFolder.Temp:
                    return Path.GetTempPath();
                default:
                    sub = folder.ToString();
                    break;
            }
            try
            {
                string dir = Path.Combine(root, sub);
                Directory.CreateDirectory(dir);
                return dir.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The file name relative to the folder when it lies inside it, else the name unchanged.
        /// </summary>
        public static string GetShortFile(string file, CSFolder folder)
        {
            string dir = Get(folder);
            if (file != null && dir != null && file.StartsWith(dir, StringComparison.OrdinalIgnoreCase))
            {
                return file.Substring(dir.Length);
            }
            return file;
        }

        /// <summary>
        /// Nothing in the programs lists recent files; this makes sure the program's own folders
        /// exist before they are read or written.
        /// </summary>
        public static void LoadRecentFiles()
        {
            for (CSFolder f = CSFolder.CSRS; f < CSFolder.CSFolder_End; f++)
            {
                Get(f);
            }
        }

        public static void Log(string text)
        {
            try
            {
                File.AppendAllText(Get(CSFolder.CSRS_APP_Sys) + "CSF.log", DateTime.Now.ToString("s") + " " + text + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
