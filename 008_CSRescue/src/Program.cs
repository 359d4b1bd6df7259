using System;
using System.Windows.Forms;
using CS.Base.Doc;

namespace CS.Rescue
{
    static class Program
    {
        /// <summary>
        /// Runs the Rescue program with the key given as the first command-line argument: the
        /// platform tables and map libraries are read (RscSYS.Init), the platform and map are
        /// chosen (closing the dialog ends the program), then the main window opens.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            RscSYS.Init("RSC", 1, false);
            new PlatformSlectionForm().ShowDialog();
            Application.Run(new DRANEBEXSimForm(args.Length > 0 ? args[0] : ""));
        }
    }
}
