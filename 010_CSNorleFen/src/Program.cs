using System;
using System.Windows.Forms;

namespace CS.NorleFen
{
    static class Program
    {
        /// <summary>
        /// Runs the NorleFen program with the key given as the first command-line argument.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DRANEBEXSimForm(args.Length > 0 ? args[0] : ""));
        }
    }
}
